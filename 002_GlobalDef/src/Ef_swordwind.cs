/*
 * Moves a sword-wind effect forward and opens its hit collider between the start and end trigger
 * times. It can optionally spawn one follow-up effect after a delay, stop flying after another
 * delay, and destroy itself on touching a hittable enemy. OnEnable clears the timer and the
 * spawned flag, so each pooled reuse can spawn its follow-up again.
 */
using UnityEngine;
using VitServer;

public class Ef_swordwind : Ef_base
{
    /// <summary>
    /// When set, the first valid enemy hit removes this effect early.
    /// </summary>
    public bool m_touchDel = false;
	ParticleSystem m_emitter;
    public Transform m_nextEffect;
    public float m_speed = 0.2f;
    /// <summary>
    /// A value of -1 means the effect flies for its whole lifetime.
    /// </summary>
    public float m_stopFlyDelay = -1f;
    bool m_isFireNextEffect = false;
    public bool m_fire = true;

    /// <summary>
    /// A value of -1 turns off the follow-up effect.
    /// </summary>
    public float m_playNextEffectDelay = -1f;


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

    void OnTriggerEnter(Collider other)
    {
        // Only objects on layers 8 and 15 are considered.
        if (other.gameObject.layer != 8 && other.gameObject.layer != 15)
            return;

        if (m_user == null)
            return;

        Character enemy = other.gameObject.GetComponent<Character>();
        Character user = m_user.GetComponent<Character>();
        bool enemyTeam = user.IsEnemy( enemy ) ;

        if (!enemyTeam || !enemy.CanBeAtk())
            return;

        if (m_touchDel)
            Destroy(this.gameObject);
    }
	
	void OnEnable()
	{
		m_delay = 0f;
		m_localScale = m_transform.localScale;
        m_isFireNextEffect = false;

		if (m_collider)
			m_collider.enabled = false;
		
		if (m_emitter)
			m_emitter.Play();
	}


	// Update is called once per frame
	void Update () {
		m_delay += Time.deltaTime;

		if (m_startTrigger != -1f && m_delay >= m_startTrigger) 
		{
			if (m_collider)
				m_collider.enabled = true;
		}

		if (m_delay >= m_endTrigger) 
		{
			if (m_collider)
				m_collider.enabled = false;
		}

        // m_isFireNextEffect limits the follow-up to one spawn per activation, and the follow-up
        // also needs m_nextEffect assigned.
        if (m_playNextEffectDelay != -1f && m_delay > m_playNextEffectDelay && !m_isFireNextEffect && m_nextEffect != null)
        {
            m_isFireNextEffect = true;
            PlayNextEffect();
        }
		
		if (m_delay > m_endDelay) 
		{
			Destroy(this.gameObject);
		}
        else
        {
            // After m_stopFlyDelay the effect stays in place but still lives until m_endDelay.
            if(this.m_stopFlyDelay != -1 && this.m_delay > m_stopFlyDelay)
                return;

            if(m_fire)
                m_transform.position = m_transform.position + m_transform.forward * Time.deltaTime * m_speed;
        }
	}

    void PlayNextEffect()
    {
        GameObject obj = PrefabManager.Instance().Spawn(m_nextEffect, m_transform.position, Quaternion.identity).gameObject;

        obj.GetComponent<Ef_base>().m_user = m_user;
        obj.GetComponent<Ef_base>().m_skillId = m_skillId;
        // The follow-up inherits this effect's own parameters unchanged.
        obj.GetComponent<Ef_base>().m_param[0] = m_param[0];
        obj.GetComponent<Ef_base>().m_param[1] = m_param[1];
    }
}
