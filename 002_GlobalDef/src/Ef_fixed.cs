using UnityEngine;

// Effect that stays where it was spawned: its collider is on from m_startTrigger to m_endTrigger.
public class Ef_fixed : Ef_base
{
	void OnEnable()
	{
		m_delay = 0;
		if (m_collider)
			m_collider.enabled = false;
	}

	void Update()
	{
		m_delay += Time.deltaTime;
		if (m_collider)
			m_collider.enabled = m_delay >= m_startTrigger && (m_endTrigger == -1 || m_delay < m_endTrigger);
		if (m_endDelay != -1 && m_delay >= m_endDelay)
			Destroy(gameObject);
	}
}
