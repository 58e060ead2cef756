/*
 * `StSound` is a serializable set of audio settings plus two runtime properties. `Ef_TrackTarget`
 * turns its transform's forward, each frame and in the horizontal plane, toward the target of the
 * Character on its `Ef_base`'s user. The target is looked up once per enable and cleared on
 * disable.
 */
using UnityEngine;

[System.Serializable]
public class StSound
{
    public AudioClip clip;
    public bool loop = false;
    public float startDelay = -1;
    public float endDelay = -1;
    public float volume = -1;

    public AudioSource audio
    {
        get;
        set;
    }

    public bool onlyOne
    {
        get;
        set;
    }
}

public class Ef_TrackTarget : MonoBehaviour
{
    protected Ef_base m_baseScript;
    protected Character m_target;
    public float m_rotateSpeed = 0.1f;

    void OnStart()
    {
        m_baseScript = gameObject.GetComponent<Ef_base>();
    }

    void OnEnable()
    {
        GetTarget();
    }

    void Update()
    {
        Vector3 vec;
        if (m_target != null)
        {
            vec = m_target.transform.position - transform.position;
            vec[1] = 0;
        }
        else
        {
            // With no target, the current forward is kept but flattened.
            vec = transform.forward;
            vec[1] = 0;
        }

        // Moves `m_rotateSpeed` of the remaining gap each frame, for example 10% at 0.1, so the
        // turning rate depends on frame rate.
        transform.forward = Vector3.Lerp(transform.forward, vec.normalized, m_rotateSpeed);
    }

    void OnDisable()
    {
        m_target = null;
    }

    private void GetTarget()
    {
        // The component is fetched here when it is still null, so tracking works whatever the call
        // order.
        if (m_baseScript == null)
        {
            m_baseScript = gameObject.GetComponent<Ef_base>();
        }

        if (m_baseScript.m_user == null)
        {
            m_target = null;
            return;
        }

        // The target is read only on enable, so a target change on the Character is not seen until
        // the next enable.
        m_target = m_baseScript.m_user.GetComponent<Character>().target;
    }
}
