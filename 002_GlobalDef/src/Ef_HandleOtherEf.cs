/*
 * Hands this effect's user, skill id and first two params on to each `Ef_base` in `m_efList`,
 * waiting until each one is active in the hierarchy. It can also follow the user, and it runs a
 * collider window between `m_startTrigger` and `m_endTrigger`, with optional pulsing every
 * `m_spaceTrigger` seconds. `OnEnable` copies `m_efList` into the pending list, and `Update`
 * drains it. If `m_user` is null, `OnEnable` and `Update` return early.
 */
using UnityEngine;
using System.Collections.Generic;

public class Ef_HandleOtherEf : Ef_base
{

    public float m_spaceTrigger;
    public bool m_followMe;

    public List<Ef_base> m_efList = new List<Ef_base>();
    private List<Ef_base> m_efSetUpList = new List<Ef_base>();

    private ParticleSystem m_emitter;

    private float m_spaceCount;

    private void Awake()
    {
        base.Awake();
        m_transform = transform;
        m_collider = collider;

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
        if (m_user == null)
        {
            return;
        }

        if (m_emitter)
        {
            m_emitter.Play();
        }

        m_spaceCount = 0;
        m_delay = 0;

        // 缓存scale 避免相互影响
        m_localScale = m_transform.localScale;

        if(m_collider)
        {
            m_collider.enabled = false;
        }


        // 复制引用
        int count = m_efList.Count;
        for (int i = 0; i < count; ++i)
        {
            // Entries stay pending until `Update` finds them active, however many frames that
            // takes.
            m_efSetUpList.Add(m_efList[i]);
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (m_user == null)
        {
            return;
        }

        m_delay += Time.deltaTime;

        // 处理引用 [避免因为激活顺序所带来的问题]
        int count = m_efSetUpList.Count;
        if (count > 0)
        {
            // Walks backwards so `RemoveAt` does not shift entries the loop has yet to visit.
            for (int i = count - 1; i >= 0; --i)
            {
                if (m_efSetUpList[i].gameObject.activeInHierarchy)
                {
                    m_efSetUpList[i].m_user = m_user;
                    m_efSetUpList[i].m_skillId = m_skillId;
                    m_efSetUpList[i].m_param[0] = m_param[0];
                    m_efSetUpList[i].m_param[1] = m_param[1];

                    m_efSetUpList.RemoveAt(i);
                }
            }
        }


        if (m_followMe)
        {
            GetPosByType(m_transform, m_user, m_posType, m_rotationWithTarget);
        }

        // Restores the scale cached on enable every frame, so the scale stays at its value from
        // enable time.
        m_transform.localScale = m_localScale;


        // There is no return after `Destroy`, so the rest of this frame's collider logic still
        // runs.
        if (m_endDelay != -1 && m_delay >= m_endDelay)
        {
            Destroy(gameObject);
        }
        // Past `m_endTrigger` the collider stays off and nothing further runs; -1 means no end.
        if (m_delay >= m_endTrigger && m_endTrigger != -1)
        {
            if (m_collider)
            {
                m_collider.enabled = false;
            }
            return;
        }

        // Before `m_startTrigger`, or with no collider, the frame ends here.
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

            // The enable step above runs every frame, so the collider goes off only in the frame
            // where the count reaches `m_spaceTrigger`. For example, with 0.5 it stays on until
            // the count reaches 0.5, is off for one frame, and the count restarts.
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
