// Base of the AI action tasks: finds the unit it runs on and gives the tasks its target, direction and animation helpers.
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;

public class BaseState : Action
{
	public int probability = 100;	//进入该状态的概率(百分比)
	public float waitTime = 1.0f;
	protected float tempTime = 0.0f;
	protected Enemy m_char;
	protected Transform m_transform;
	protected bool bExitCurState = false;
	protected TaskStatus retTaskStatus = TaskStatus.Success;
	protected string m_animName;

	public BaseState()
	{
	}

	public BaseState(string name)
	{
	}

	protected bool initData()
	{
		if (m_char == null)
		{
			m_char = GetComponent<Enemy>();
		}
		if (m_transform == null)
		{
			m_transform = transform;
		}
		bExitCurState = m_char == null;
		retTaskStatus = TaskStatus.Success;
		return m_char != null;
	}

	protected bool CheckHasTarget()
	{
		return m_char.target != null && m_char.target.CanBeAtk();
	}

	protected bool CheckProbability()
	{
		if (Random.Range(0, 100) < probability)
		{
			return true;
		}
		bExitCurState = true;
		retTaskStatus = TaskStatus.Failure;
		return false;
	}

	protected float GetDistance()
	{
		if (m_char.target == null)
		{
			return float.MaxValue;
		}
		return Vector3.Distance(m_char.GetCurPos(), m_char.target.GetCurPos());
	}

	// type 1 faces the target, any other type keeps the current direction.
	protected void setDir(int type)
	{
		if (type == 1 && m_char.target != null)
		{
			Vector3 dir = m_char.target.GetCurPos() - m_char.GetCurPos();
			dir.y = 0;
			if (dir.sqrMagnitude > 0.000001f)
			{
				m_char.SetCurDir(dir.normalized);
			}
		}
	}

	protected void PlayAnimation(string animKey)
	{
		m_animName = m_char.GetAnimName(animKey);
		m_char.PlayAnimation(m_animName);
	}
}
