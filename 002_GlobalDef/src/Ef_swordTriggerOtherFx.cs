/*
 * Moves a skill effect forward while its collider is on only inside a time window. When its
 * lifetime ends, it spawns a follow-up effect at its current spot and then destroys itself.
 * OnEnable resets the timer and parameters, and Update drives the timing and the motion.
 */
using UnityEngine;
using VitServer;

public class Ef_swordTriggerOtherFx : Ef_base
{
	ParticleSystem m_emitter;
    public Transform m_nextEffect;
    public float m_speed = 0.2f;

	void Awake()
	{
		base.Awake();
		m_transform = transform;
		m_collider = collider;

		if (GetComponent<ParticleSystem>())
			m_emitter = GetComponent<ParticleSystem>();
		else 
			m_emitter = gameObject.GetComponentInChildren<ParticleSystem>();
	}


	// Use this for initialization
	void Start() {		
	}
	
	void OnEnable()
	{
		m_delay = 0f;
		m_localScale = m_transform.localScale;
        m_param[0] = 0;
        m_param[1] = 1f;

		if (m_collider)
			m_collider.enabled = false;
		
		if (m_emitter)
			m_emitter.Play();
	}


	// Update is called once per frame
	void Update () {
		m_delay += Time.deltaTime;

		// A start trigger of -1 keeps the collider from ever being switched on.
		if (m_startTrigger != -1f && m_delay >= m_startTrigger) 
		{
			if (m_collider)
				m_collider.enabled = true;
		}

		// This check runs after the start check, so once past m_endTrigger the collider stays off
		// even while the start condition still holds.
		if (m_delay >= m_endTrigger) 
		{
			if (m_collider)
				m_collider.enabled = false;
		}
		
		if (m_delay > m_endDelay) 
		{
            PlayNextEffect();

            Destroy(this.gameObject);
		}
        else
        {
            m_transform.position = m_transform.position + m_transform.forward * Time.deltaTime * m_speed;
        }
	}

    void PlayNextEffect()
    {
        // The follow-up effect is spawned by m_nextEffect's name, so m_nextEffect must be
        // assigned.
        GameObject obj = PrefabManager.Instance().Spawn(m_nextEffect.name, m_transform.position, Quaternion.identity).gameObject;

        obj.GetComponent<Ef_base>().m_user = m_user;
        obj.GetComponent<Ef_base>().m_skillId = m_skillId;
        // The child always gets parameters 1 and 2, whatever this effect's own parameters are.
        obj.GetComponent<Ef_base>().m_param[0] = 1f;
        obj.GetComponent<Ef_base>().m_param[1] = 2f;
    }
}
