/*
 * Pulls nearby enemies toward the user while its collider window is open. At 0.8 s into each
 * activation it spawns one boom effect once, and it despawns that boom when this effect is
 * disabled.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using VitServer;

public class Ef_taishici3 : Ef_base
{
    public Transform boomFx;
	ParticleSystem m_emitter;
	/// <summary>
	/// Stops the boom from spawning twice in one activation, and OnEnable resets it.
	/// </summary>
	bool m_onlyOne;

    public float moveSpeed = 0.3f;
    Transform m_otherFx;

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
        if (m_emitter)
            m_emitter.Play();

		m_delay = 0f;
		m_localScale = m_transform.localScale;

		if (m_collider)
			m_collider.enabled = false;

		m_param[0] = 0;

		m_onlyOne = false;
	}


    /// <summary>
    /// Keeps the boom from outliving this effect when it goes back to the pool.
    /// </summary>
    void OnDisable()
    {
        if (m_otherFx != null)
        {
            PrefabManager.Instance().Despawn(m_otherFx);
        }
    }

	// Update is called once per frame
	void Update () {
		m_delay += Time.deltaTime;

		m_transform.localScale = m_localScale;

		
		
		
		if (m_endDelay != -1f && m_delay >= m_endDelay) 
		{
			Destroy(this.gameObject);
		}

		// The boom time is fixed at 0.8 s and does not depend on the trigger fields.
		if (!m_onlyOne && m_delay > 0.8)
		{
			FireBoom();
            m_onlyOne = true;
		}
			
			
			
		if (m_delay >= m_endTrigger && m_endTrigger != -1f) 
		{
			if (m_collider)
			    m_collider.enabled = false;
			return;
		}
			
			
		if (m_collider && m_delay >= m_startTrigger) 
		{
			m_collider.enabled = true;
            // Enemies are pulled on every frame the collider is on.
            SelectEnemy();
		}
		else
		{
			return;
		}
	}


    //选择碰到的怪
    void SelectEnemy()
    {
        // Looks at enemies within 0.8 of the user. Those within 0.1 are left in place, and bosses
        // are skipped.
        List<Transform> unitCharacters = GetEnemyInRange(m_user, 0.8f);
        foreach (Transform enemy in unitCharacters)
        {
            float distFocus = Vector3.Distance(enemy.position, m_user.position);
            if (distFocus > 0.1f)
            {
                enCharacterType type = enemy.GetComponent<Character>().m_unitType;
                if (type == enCharacterType.CHAR_TYPE_BOSS)
                {
                    continue;
                }

                Vector3 rightWalk = m_user.position - enemy.position;
                rightWalk.Normalize();
                // The vector is normalized before y is zeroed, so on uneven ground the horizontal
                // pull is slightly below moveSpeed.
                rightWalk.y = 0f;
                enemy.position += rightWalk * Time.deltaTime * moveSpeed;
            }
        }
    }

    void FireBoom()
    {
        m_otherFx = PrefabManager.Instance().Spawn(boomFx, m_transform.position, m_transform.rotation);
        // The boom is deactivated while its fields are set and then reactivated, so its OnEnable
        // runs with the user, skill id and parameter already in place.
        m_otherFx.gameObject.SetActive(false);
        m_otherFx.GetComponent<Ef_base>().m_user = m_user;
        m_otherFx.GetComponent<Ef_base>().m_skillId = m_skillId;
        m_otherFx.GetComponent<Ef_base>().m_param[0] = 1f;
        m_otherFx.gameObject.SetActive(true);
    }
}
