/*
 * Runs a skill effect that can follow its user, switches its hit collider on and off by elapsed
 * time, and may pulse it. When its lifetime ends it spawns otherFx and applies a skill-defined
 * buff to the user through it.
 */
using UnityEngine;
using VitServer;

public class Ef_taishici1 : Ef_base
{
	ParticleSystem m_emitter;
    public float m_spaceTrigger;
    float m_spaceCount;
    public Transform otherFx;
    public bool m_followMe;

	void Awake()
	{
		base.Awake();
		m_transform = transform;
		m_collider = collider;

		if (GetComponent<ParticleSystem>())
			m_emitter = GetComponent<ParticleSystem>();
		else 
			m_emitter = gameObject.GetComponentInChildren<ParticleSystem>();


        // The follow-up prefab is preloaded into the pool in Awake, only when otherFx is assigned.
        if (otherFx != null)
        {
            //预加载伤害的特效
            string bdFx = "Prefab/Effect/Skill/fujiang/taishici_skill11";
            LoadResToPool.LoadOneHeroSkillFx(bdFx);
        }
	}


	// Use this for initialization
	void Start() {		
	}
	
	void OnEnable()
	{
        // Without a user, enabling resets nothing and leaves the previous state in place.
        if (m_user == null)
            return;

		if (m_emitter)
			m_emitter.Play();

        m_spaceCount = 0;
		m_delay = 0f;
		m_localScale = m_transform.localScale;

		if (m_collider)
			m_collider.enabled = false;

        // Any positive pulse interval is forced to 0.5 s, and zero turns pulsing off.
        if(m_spaceTrigger > 0)
			m_spaceTrigger = 0.5f;

		m_param[0] = 0;
	}


	// Update is called once per frame
	void Update () {
		m_delay += Time.deltaTime;

		if (m_followMe)
		{
			GetPosByType(m_transform, m_user, m_posType, m_rotationWithTarget);
		}
			
		
		m_transform.localScale = m_localScale;

		// Update keeps running after Destroy in this frame.
		if (m_endDelay != -1f && m_delay >= m_endDelay) 
		{
            FireOtherFx();
			Destroy(this.gameObject);
		}
			
		if (m_delay >= m_endTrigger && m_endTrigger != -1f) 
		{
			if (m_collider)
				m_collider.enabled = false;
			return;
		}
			
			
		// Before m_startTrigger, or with no collider, the rest of Update is skipped.
		if (m_collider && m_delay >= m_startTrigger) 
		{
			m_collider.enabled = true;
		}
		else
		{
			return;
		}
			
		// The collider is re-enabled above on every frame. So it goes off only on the frame where
		// m_spaceCount reaches m_spaceTrigger, and then the count restarts. With 0.5 that is about
		// one frame in every half second.
		if(this.m_spaceTrigger != 0f)
		{
			m_spaceCount += Time.deltaTime;
			if (m_spaceCount <= m_spaceTrigger - 0.05f)
			{
				m_collider.enabled = true; 
			} 
			else if(m_spaceCount >= m_spaceTrigger)
			{
				m_collider.enabled = false;
				m_spaceCount = 0;
			}
		}
	}

    void FireOtherFx()
    {
        if (otherFx == null)
            return;

        Transform fx = PrefabManager.Instance().Spawn(otherFx, m_transform.position, m_transform.rotation);

        Ef_base effect = fx.GetComponent<Ef_base>();
        effect.m_user = m_user;

        // Reads the skill's level and uses the second effect entry's parameter1 as the buff id.
        // The buff is added with the spawned fx and the user as caster.
        m_scriptUser = m_user.GetComponent<Character>();
        SkillItem item = m_scriptUser.GetSkillBySkillId(m_skillId);
        int level = (int)item.level;

        int parameter1 = (int)(float)item.data.m_effects[1].parameter1;

        m_scriptUser.m_data.GetBufferController.AddBuffByID(parameter1, fx,null ,level , m_scriptUser);
    }
}
