using UnityEngine;
using System;

// Skill stones of the battle: the skill buttons and the stone bar listen to their count.
public class SkillCtrl : MonoBehaviour
{
	static SkillCtrl mInstance;
	public static SkillCtrl instance
	{
		get
		{
			if (mInstance == null)
				mInstance = new GameObject("SkillCtrl").AddComponent<SkillCtrl>();
			return mInstance;
		}
	}

	public int maxStone = 4;
	int mStoneCount = 4;
	Action<int> eventSkillStone;

	public int stoneCount
	{
		get { return mStoneCount; }
		set
		{
			mStoneCount = Mathf.Clamp(value, 0, maxStone);
			if (eventSkillStone != null)
				eventSkillStone(mStoneCount);
		}
	}

	public void LoginEventOnSkillStone(Action<int> method)
	{
		eventSkillStone += method;
		method(mStoneCount);
	}
}
