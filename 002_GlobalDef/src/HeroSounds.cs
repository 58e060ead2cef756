/*
 * Plays hero sound effects through the AudioSource on a given Player. One component registers
 * itself as Instance in Start and holds clips and clip lists assigned in the inspector. Each
 * method picks a clip and passes it to PlayOneShot on player.audio. The list-based methods turn
 * the hero's hit_sound_type or se_type into a list index, with fallbacks for unset or low values,
 * while the single-clip methods play their clip as is.
 */
using UnityEngine;
using System.Collections.Generic;

public class HeroSounds : MonoBehaviour
{
    /// <summary>
    /// Set only in Start, so Instance returns null until this component's Start has run.
    /// </summary>
    private static HeroSounds _instance;

    public AudioClip m_block;                        //格挡音效
    
    /// <summary>
    /// These lists are read by indexes derived from hero data, so the clip order set in the
    /// inspector decides which sound plays.
    /// </summary>
    public List<AudioClip> m_swingSound = new List<AudioClip>();                 //攻击音效 枪 斧 剑
    public List<AudioClip> m_hitSound = new List<AudioClip>();                   //受击音效
    public List<AudioClip> m_dieSound = new List<AudioClip>();                   //死亡音效
    public List<AudioClip> m_whoopSound = new List<AudioClip>();                 //怪物呼喊
    public List<AudioClip> m_skillWhoopSound = new List<AudioClip>();            //技能吼叫
    public List<AudioClip> m_bornSound = new List<AudioClip>();                  //出生音效
    public AudioClip m_dodgeSound = new AudioClip();                 //闪避音效    
    public AudioClip m_footStepSound = new AudioClip();              //脚步音效
    public AudioClip m_getItemSound = new AudioClip();               //获得掉落物品音效
    public AudioClip m_skillStart = new AudioClip();                 //怪物技能音效
    public AudioClip m_skillHub = new AudioClip();                    //技能吸气 音效
    public AudioClip m_blood = new AudioClip();                      //喷血音效
    public AudioClip m_hamer = new AudioClip();                      //锤击音效
    public AudioClip m_boom = new AudioClip();                       //爆炸音效

    public static HeroSounds Instance
    {
        get
        {
            return _instance;
        }
      
    }
    void Start()
    {
        _instance = this;
    }
    public void PlaySwingSound(Player player)
    {
        // Index 1 minus one reads element 0, so only the first swing clip is ever played.
        int index = 1;

        player.audio.PlayOneShot(m_swingSound[index - 1]);
    }
    public void PlayHitSound(Player player, int id = -1)
    {
        int soundType = (int)player.heroData.hit_sound_type;
        // Zero or negative types fall back to type 1, the first group of three hit clips.
        if (soundType <= 0)
            soundType = 0;
        if(soundType == 0)
            soundType = 1;//枪

        // Integer Random.Range excludes its upper bound, so idx is 0 or 1.
        int idx = Random.Range(0,2);

        int clipId = id;
        // With no explicit id, each type owns three slots; for example, type 2 with idx 1 gives
        // (2-1)*3+1 = 4. An index past the end of the list plays nothing.
        if (id == -1) clipId = (soundType - 1) * 3 + idx;
        if (clipId < m_hitSound.Count)
            player.audio.PlayOneShot(m_hitSound[clipId]);
    }
    public void PlayDieSound(Player player)
    {
        int soundType = (int)player.heroData.se_type;
        // An se_type of 0 or below maps to the first death clip.
        if (soundType <= 0)
            soundType = 1;
        player.audio.PlayOneShot(m_dieSound[soundType - 1]);
    }
    public void PlayDodgeSound(Player player)
    {
        player.audio.PlayOneShot(m_dodgeSound);
    }
    public void PlayStepSound(Player player)
    {
        player.audio.PlayOneShot(m_footStepSound);
    }
    public void PlayGetItem(Player player)
    {
        player.audio.PlayOneShot(m_getItemSound);
    }
    public void NormalAtkWhoopSound(Player player,int idx)
    {
        if (player.m_unitType == enCharacterType.CHAR_TYPE_MYPLAYER || player.m_unitType == enCharacterType.CHAR_TYPE_ENEMY_PLAYER)
        {
            int soundType = (int)player.heroData.se_type;
            if (soundType == -1)
                soundType = 1;
            // Each type is offset by three, plus idx, and the result is clamped to 0..2. For
            // example, se_type 2 with idx 0 gives 3, which is clamped to 2, so only the first
            // three whoop clips can play.
            soundType = (soundType - 1) * 3;
            int index = soundType + idx;
            if (index < 0)
                index = 0;
            else if (index > 2)
                index = 2;
            player.audio.PlayOneShot(m_whoopSound[index]);
        }
    }
    public void SkillWhoopSound(Player player)
    {
        int soundType = (int)player.heroData.se_type;
        // For an se_type of 1 or below, the integer range yields 8, 9 or 10, which becomes index
        // 7, 8 or 9.
        if (soundType <= 1)
            soundType = Random.Range(7 + 1, 10 + 1);
        player.audio.PlayOneShot(m_skillWhoopSound[soundType - 1]);
    }
    public void BornSound(Player player)
    {
        int soundType = (int)player.heroData.se_type;
        if (soundType <= 0)
            soundType = 1;
        player.audio.PlayOneShot(m_bornSound[soundType - 1]);
    }
    public void Block(Player player)
    {
        player.audio.PlayOneShot(m_block);
    }
    public void SkillStart(Player player)
    {
        // Both clips start in the same call, so they play over each other.
        player.audio.PlayOneShot(m_skillStart);
        player.audio.PlayOneShot(m_skillHub);
    }
    public void Blood(Player player)
    {
        player.audio.PlayOneShot(m_blood);
    }
    public void Hamer(Player player)
    {
        player.audio.PlayOneShot(m_hamer);
    }
    public void Boom(Player player)
    {
        player.audio.PlayOneShot(m_boom);
    }
}
