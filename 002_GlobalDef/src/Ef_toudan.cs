/*
 * Moves a thrown bomb in a straight line from just above its user toward the user's target
 * position. On arrival it spawns an Ef_fixed effect there and destroys itself.
 */
using System;
using UnityEngine;

public class Ef_toudan : Ef_base
{
	public Transform fx;
	private Quaternion m_fromRotation;
	private float m_currentLerp;

	public Vector3 m_targetPos = new Vector3();
	public float m_speed = 1.5f;


    private Vector3 m_direction = new Vector3();
    private Vector3 m_endPosition = new Vector3();

    public void Awake()
    {
        base.Awake();
    }

	void Start () {
	}

	void OnEnable()
	{	
		m_transform = transform;
		if (m_user == null)
			return;
		
		// The bomb starts 0.03 above the user.
		m_transform.position = m_user.position + Vector3.up * 0.03f;

		m_scriptUser = m_user.GetComponent<Character>();
		// Without a target, the bomb lands at the user's own position.
		if(m_scriptUser.target != null)
		{
			m_scriptUser.LookToTarget(m_scriptUser.target.myTransform);
			m_targetPos = m_scriptUser.GetTargetPos();
		}
		else
		{
			m_targetPos = m_user.position;
		}
		
	}

	// Update is called once per frame
	void Update () {
		if (m_user == null)
			return;

	    UserToTargetBezier();
	}


	/// <summary>
	/// Despite its name, this moves straight toward m_targetPos at m_speed per second. Arrival
	/// means coming within 0.1.
	/// </summary>
	void UserToTargetBezier()
	{
		float dist = Vector3.Distance( m_targetPos,m_transform.position);
		if (dist <= 0.1f)
		{
			// m_scriptUser is set only in OnEnable, and only when a user was present then.
			if (m_scriptUser != null)
			{
			    Transform obj = PrefabManager.Instance().Spawn(fx, m_targetPos, m_user.rotation);
				// The landing prefab must carry Ef_fixed. It gets the user's rotation and this
				// bomb's first parameter.
				obj.GetComponent<Ef_fixed>().m_user = m_user;
				obj.GetComponent<Ef_fixed>().m_skillId = m_skillId;
				obj.GetComponent<Ef_fixed>().m_param[0] = m_param[0];

			}
			Destroy(this.gameObject);
			return;
		}
		Vector3 rightWalk = m_targetPos - m_transform.position;
		rightWalk.Normalize();
		m_transform.position += rightWalk * Time.deltaTime * m_speed;
	}
}
