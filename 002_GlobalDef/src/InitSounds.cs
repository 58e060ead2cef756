/*
 * Spawns the BossSounds and HeroSounds prefabs through PrefabManager on Start and parents both
 * under this object.
 */
using UnityEngine;

public class InitSounds : MonoBehaviour
{
    void Start()
    {
        Transform soundAboutBoss = PrefabManager.Instance().Spawn("BossSounds");
        Transform soundAboutHero = PrefabManager.Instance().Spawn("HeroSounds");

        soundAboutBoss.transform.parent = this.transform;
        soundAboutHero.transform.parent = this.transform;
    }
    void Update()
    {
    }
}
