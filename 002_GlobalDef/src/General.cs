// My attendant general (or the PVP enemy's): a hero the AI plays, and its model in the hero screens.
using UnityEngine;

public class General : Player
{
	public Hero m_hero;

	// Each skill my general starts (by the AI or the skill button) is counted for the daily task of general skills in one game,
	// which the finish panels record.
	public override bool SetCurActionState(enStat curStat, System.Collections.Generic.Dictionary<string, object> hashParams = null)
	{
		if (!base.SetCurActionState(curStat, hashParams))
			return false;
		if (curStat == enStat.STAT_ACTION_SKILL && IsAttendant())
			DailyTaskDataManager.instance.useGeneralSkillInOneGameCount++;
		return true;
	}

	// Loads the hero's UI model under this object and keeps its Hero script.
	public void CreateCharacterUIShow(string str)
	{
		if (m_hero != null)
			Destroy(m_hero.gameObject);
		GameObject prefab = Resources.Load("Prefab/Hero/" + str) as GameObject;
		GameObject go = KMTools.AddGameObj(gameObject, prefab);
		m_hero = go.GetComponent<Hero>();
		if (m_hero == null)
			m_hero = go.AddComponent<Hero>();
		m_hero.templateID = heroData != null ? heroData.templateID : 0;
	}
}
