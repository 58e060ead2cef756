/*
 * Turns a target object around its vertical axis as the user drags on this widget; the target
 * defaults to the local player when none is set.
 */
using UnityEngine;

public class DragModerRender : MonoBehaviour
{
    private GameObject target = null;

    private bool starMove = false;
    public int idx = 0;
    public float speed = 1;
    /// <summary>
    /// Resolves lazily: while no target is set, each read retries PlayerUI's player and caches it
    /// once found.
    /// </summary>
    public GameObject myTarget {
        get {
            if( target == null )
            {
                if( PlayerUI.Instance && PlayerUI.Instance.myPlayer )
                {
                    target = PlayerUI.Instance.myPlayer.gameObject;
                }
            }
            return target;
        }
        set {
            target = value;
        }
    }

    void Start()
    {
        BoxCollider col = GetComponentInChildren<BoxCollider>();
        if( col != null )
        {
            Vector3 size = col.size;
            size.x = 500;
            size.y = 500;
            col.size = size;
        }
    }

    void Update()
    {
    }

    void OnEnable()
    {
    }

    void OnPress( bool pressed )
    {
        // Any press event, down or release, sets the flag; nothing here clears it.
        starMove = true;
    }

    void OnDrag( Vector2 delta )
    {
        if( starMove && myTarget != null )
        {
            Transform target = myTarget.transform;

            // Yaw in degrees is -0.5 × delta.x × speed, applied before the existing rotation; a
            // 20-pixel drag at speed 1 turns it -10 degrees.
            target.localRotation = Quaternion.Euler( 0, ( -0.5f * delta.x * speed ), 0 ) * target.localRotation;
        }
    }
}
