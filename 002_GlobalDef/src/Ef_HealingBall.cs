/*
 * Moves in the horizontal plane toward a sequence of targets and destroys itself after reaching
 * the last one or when `m_endDelay` passes. The master is the local player, or the user
 * Character's `followTarget` when one is set. A master ball visits master, then its user, then
 * master again; any other ball visits only the master. Its collider is enabled between
 * `m_startTrigger` and `m_endTrigger`.
 */
using UnityEngine;
using System.Collections.Generic;

public class Ef_HealingBall : Ef_base
{
    protected List<Transform> m_targetList = new List<Transform>();
    private Transform m_curTarget = null;
    private int m_curTargetIndex = 0;

    public bool m_isMasterHealingBall = false;

    public float m_speed = 0.5f;
    public float m_threshold = 0.015f;

    void OnStart()
    {
    }

    void OnEnable()
    {
        m_curTarget = null;
        m_curTargetIndex = 0;

        m_delay = 0;

        // If there is no player or no user, `m_curTarget` stays null and only the timers and
        // collider run.
        bool state = InitTargetList();
        if (state)
        {
            m_curTarget = m_targetList[m_curTargetIndex];
        }
    }

    void Update()
    {
        m_delay += Time.deltaTime;
        if (m_endDelay != -1 && m_delay > m_endDelay)
        {
            Destroy(gameObject);
            return;
        }

        if (m_delay >= m_endTrigger && m_endTrigger != -1 && m_collider)
        {
            m_collider.enabled = false;
        }

        // The collider is on only within [`m_startTrigger`, `m_endTrigger`); an end of -1 leaves
        // it open-ended.
        if (m_collider && m_delay >= m_startTrigger && (m_endTrigger == -1 || m_delay < m_endTrigger))
        {
            m_collider.enabled = true;
        }

        if (m_curTarget == null)
        {
            return;
        }

        Vector3 vec = m_curTarget.transform.position - transform.position;
        // Height is ignored, so the ball keeps its own y.
        vec[1] = 0;

        transform.position += vec.normalized * m_speed * Time.deltaTime;

        Vector3 vec1 = m_curTarget.transform.position;
        Vector3 vec2 = transform.position;
        float dis = Vector3.Distance(new Vector3(vec2.x, 0, vec2.z), new Vector3(vec1.x, 0, vec1.z));
        // Arrival is measured flat. At speed 0.5 and 60 fps a step is about 0.008, which is below
        // the 0.015 threshold, so arrival is detected.
        if (dis <= m_threshold)
        {
            ChangeTarget();
        }
    }

    void OnDisable()
    {
    }

    private bool InitTargetList()
    {
        if (ObjectManager.myPlayer == null)
        {
            return false;
        }

        m_targetList.Clear();
        Transform masterTr = ObjectManager.myPlayer.transform;
        if (masterTr == null || m_user == null)
        {
            return false;
        }

        m_scriptUser = m_user.GetComponent<Character>();
        // A follow target takes the place of the local player as the master.
        if (m_scriptUser && m_scriptUser.followTarget)
        {
            masterTr = m_scriptUser.followTarget.myTransform;
        }

        Transform selfTr = m_user;

        if (m_isMasterHealingBall)
        {
            m_targetList.Add(masterTr);
            m_targetList.Add(selfTr);
            m_targetList.Add(masterTr);
        }
        else
        {
            m_targetList.Add(masterTr);
        }

        return true;
    }

    private void ChangeTarget()
    {
        ++m_curTargetIndex;
        // Passing the last entry ends the effect.
        if (m_curTargetIndex >= m_targetList.Count)
        {
            m_curTarget = null;
            Destroy(gameObject);
            return;
        }

        m_curTarget = m_targetList[m_curTargetIndex];
    }
}
