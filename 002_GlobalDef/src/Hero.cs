// A hero's model shown in the menus (hero list, general screen): its hands and stand animations.
using UnityEngine;

public class Hero : MonoBehaviour
{
	public int templateID;
	public Transform myTransform;
	public Transform m_leftHand;
	public Transform m_rightHand;
	private Animation m_animation;

	void Awake()
	{
		myTransform = transform;
		m_animation = GetComponentInChildren<Animation>();
		if (m_leftHand == null)
			m_leftHand = myTransform.Find("lefthand") ?? myTransform;
		if (m_rightHand == null)
			m_rightHand = myTransform.Find("righthand") ?? myTransform;
	}

	void Play(string animName)
	{
		if (m_animation != null)
			m_animation.Play(animName);
	}

	public void setStandAni() { Play("stand"); }
	public void setStandFreeAni() { Play("standfree"); }
	public void setStandFreeAni2() { Play("standfree2"); }
}
