/*
 * One-shot trigger volume that tells its Build target when something first enters.
 */
using UnityEngine;
[RequireComponent(typeof(BoxCollider))]

public class BuildTrigger : MonoBehaviour
{
    public Build target;
    public bool isInTrigger { get; protected set; }

    void Start()
    {
        collider.isTrigger = true;
        collider.enabled = true;
    }

    private void OnTriggerEnter(Collider other)
    {
        // Disabling the collider first makes this fire once, and isInTrigger stays true
        // afterwards.
        collider.enabled = false;
        if (target)
        {
            isInTrigger = true;
            target.TriggerEvent();
        }
        else
        {
            Debuger.Log("target is null -------------", this.gameObject);
        }
    }

    // Update is called once per frame
    void Update()
    {
    
    }
}
