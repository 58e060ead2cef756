/*
 * Plays particles and switches on the `fire` child when enabled. It can follow the user, and it
 * holds the scale cached on enable. It runs a collider window between `m_startTrigger` and
 * `m_endTrigger`, with optional pulsing every `m_spaceTrigger` seconds, and destroys itself at
 * `m_endDelay`. Unlike similar effects, neither `OnEnable` nor `Update` checks `m_user` first.
 */
using UnityEngine;

public class Ef_XuLi1 : Ef_base
{
    public float m_spaceTrigger;
    public bool m_followMe;
    public Transform fire;

    private ParticleSystem m_emitter;

    private float m_spaceCount;

    private void Awake()
    {
        base.Awake();
        m_transform = transform;
        m_collider = collider;
        m_emitter = gameObject.GetComponentInChildren<ParticleSystem>();
    }

    // Use this for initialization
    void Start()
    {
    }

    void OnEnable()
    {
        if (m_emitter)
        {
            m_emitter.Play();
        }

        m_spaceCount = 0;
        m_delay = 0;

        // 缓存scale 避免相互影响
        m_localScale = m_transform.localScale;

        if (m_collider)
        {
            m_collider.enabled = false;
        }

        // `fire` must be assigned, since it is dereferenced directly.
        SafeGameObject.SetActiveSafe(fire.gameObject, true);
    }

    // Update is called once per frame
    void Update()
    {
        m_delay += Time.deltaTime;

        if (m_followMe)
        {
            GetPosByType(m_transform, m_user, m_posType, m_rotationWithTarget);
        }

        // The scale cached on enable is reapplied every frame.
        m_transform.localScale = m_localScale;

        // Returns right after `Destroy`, so no collider work runs in the final frame.
        if (m_endDelay != -1 && m_delay >= m_endDelay)
        {
            Destroy(gameObject);
            return;
        }
        // Past `m_endTrigger` the collider stays off; -1 means no end.
        if (m_delay >= m_endTrigger && m_endTrigger != -1)
        {
            if (m_collider)
            {
                m_collider.enabled = false;
            }
            return;
        }

        if (m_collider && m_delay >= m_startTrigger)
        {
            m_collider.enabled = true;
        }
        else
        {
            return;
        }

        if (m_spaceTrigger != 0)
        {
            m_spaceCount += Time.deltaTime;

            // The enable step above runs every frame, so the collider is off only in the frame
            // where the count reaches `m_spaceTrigger`. For example, with 0.5 the count then
            // restarts from 0.
            if (m_spaceCount <= m_spaceTrigger - 0.05f)
            {
                m_collider.enabled = true;
            }
            else if (m_spaceCount >= m_spaceTrigger)
            {
                m_collider.enabled = false;
                m_spaceCount = 0;
            }
        }
    }
}
