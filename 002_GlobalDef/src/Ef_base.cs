using UnityEngine;
using System.Collections.Generic;

// Base of the skill effects: who cast it, for which skill, and the collider window timings.
public class Ef_base : MonoBehaviour
{
	public enum PosType { User, Target }

	public Transform m_user;
	public int m_skillId;
	public float[] m_param = new float[2];
	public float m_startTrigger = 0f;
	public float m_endTrigger = 0.5f;
	public float m_endDelay = 1f;
	public PosType m_posType = PosType.User;
	public bool m_rotationWithTarget = true;

	[System.NonSerialized]
	public float m_delay;
	[System.NonSerialized]
	public Transform m_transform;
	[System.NonSerialized]
	public Collider m_collider;
	[System.NonSerialized]
	public Vector3 m_localScale;
	[System.NonSerialized]
	public Character m_scriptUser;

	protected void Awake()
	{
		m_transform = transform;
		m_collider = collider;
		m_localScale = m_transform.localScale;
	}

	// Puts tr on the user, or on the user's target, turned like the user when asked.
	public void GetPosByType(Transform tr, Transform user, PosType posType, bool rotationWithTarget)
	{
		if (tr == null || user == null)
			return;
		Vector3 pos = user.position;
		if (posType == PosType.Target)
		{
			Character ch = user.GetComponent<Character>();
			if (ch != null && ch.target != null)
				pos = ch.target.transform.position;
		}
		tr.position = pos;
		if (rotationWithTarget)
			tr.rotation = user.rotation;
	}

	// Attackable enemies of the user within range on the ground plane.
	public List<Transform> GetEnemyInRange(Transform user, float range)
	{
		List<Transform> list = new List<Transform>();
		Character me = user == null ? null : user.GetComponent<Character>();
		if (me == null)
			return list;
		foreach (Character ch in FindObjectsOfType<Character>())
		{
			if (ch == me || !me.IsEnemy(ch) || !ch.CanBeAtk())
				continue;
			Vector3 dis = ch.transform.position - user.position;
			dis.y = 0;
			if (dis.magnitude <= range)
				list.Add(ch.transform);
		}
		return list;
	}

	// Effects come from the pools, so "destroying" one hands it back.
	public void Destroy(GameObject obj)
	{
		SafeGameObject.SetActiveSafe(obj, false);
		PrefabManager.Instance().Despawn(obj.transform);
	}
}
