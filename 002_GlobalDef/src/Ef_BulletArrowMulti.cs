/*
 * Makes a projectile that starts at 0.1 scale, then grows and moves along its own forward axis
 * every frame. Its collider is enabled between `m_startTrigger` and `m_endTrigger`, and the object
 * is destroyed after `m_endDelay`.
 */
using UnityEngine;

public class Ef_BulletArrowMulti : Ef_base
{
    private ParticleSystem m_emitter;

    public float m_speed = 0.2f;


    void Awake()
    {
        base.Awake();
        m_transform = transform;
        m_collider = collider;

        // A ParticleSystem on this object wins over one on a child.
        if (GetComponent<ParticleSystem>())
        {
            m_emitter = GetComponent<ParticleSystem>();
        }
        else
        {
            m_emitter = gameObject.GetComponentInChildren<ParticleSystem>();
        }
    }

    // Use this for initialization
    void Start()
    {
    }

    void OnEnable()
    {
        m_delay = 0;

        // Resets the scale on each enable, because `Update` keeps adding to it.
        m_transform.localScale = Vector3.one * 0.1f;

        if(m_collider)
        {
            m_collider.enabled = false;
        }

        if (m_emitter)
        {
            m_emitter.Play();
        }
    }

    // Update is called once per frame
    void Update()
    {
        m_delay += Time.deltaTime;

        // A `m_startTrigger` of -1 means the collider is never switched on here.
        if (m_startTrigger != -1 && m_delay >= m_startTrigger && m_collider)
        {
            m_collider.enabled = true;
        }

        // This check comes after the enable step, so when both hold in the same frame the collider
        // ends up disabled.
        if (m_delay >= m_endTrigger && m_collider)
        {
            m_collider.enabled = false;
        }

        if (m_delay > m_endDelay)
        {
            Destroy(gameObject);
        }
        else
        {
            // Scale grows by 4 per second; for example, after 0.5 s it is 0.1 + 2 = 2.1.
            m_transform.localScale += 4f * Vector3.one * Time.deltaTime;
            m_transform.position += m_transform.forward * Time.deltaTime * m_speed;
        }
    }
}
