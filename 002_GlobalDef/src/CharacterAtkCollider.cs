/*
 * Lets the parent Character switch its target to the player's general when this trigger is
 * touched, and then hides this collider object. It only acts while the current target is null, or
 * is neither the general nor a building.
 */
using UnityEngine;

/// <summary>
/// 与主将碰撞时有30%概率将其设为攻击目标
/// </summary>
public class CharacterAtkCollider : MonoBehaviour {
	private Character m_general;
	private Character m_char;
	private Collider m_other;
	// Use this for initialization
	void Awake() 
	{
		m_char = GetComponentInParent<Character>();
	}

	void OnTriggerEnter(Collider other)
	{
		if(m_general == null)
		{
			m_general = ObjectManager.myGeneral;
		}
		if(m_char)
		{
			if(m_char.target == null ||(m_char.target != m_general && !m_char.target.IsBuild()))
			{
				int t1 = 30;
				// Range(0,100) gives 0 to 99, so only draws from 0 to 30 carry on, which is 31 of
				// 100 values.
				int t2 = Random.Range(0,100);
				if(t2 > t1)
					return;
					
				if(m_other != other)
				{
					Character t_char = other.GetComponent<Character>();
					if(t_char && t_char == m_general){
						m_char.ChangeTarget(t_char,false);					
						SafeGameObject.SetActiveSafe(gameObject,false);
					}
					// m_other is recorded even when it is not the general, so a repeated enter
					// from the same collider skips the lookup.
					m_other = other;
				}
				
			}
		}
	
	}
}
