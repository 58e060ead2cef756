// The skill upgrade screen (view SkillUpgradeWnd2): the main hero's skills with their level and the gold of the
// next level; a row's Upgrade raises that skill for its cost. HeroSkillDataSource keeps the open one in uiMng.
using UnityEngine;
using System.Collections.Generic;

public class SkillUpgradeController2 : MonoBehaviour
{
	public UIGrid grid;
	// A row: Icon (UISprite), Name, Level and Cost (UILabel), Upgrade (button).
	public Transform prbSkill;

	List<Transform> rows = new List<Transform>();
	List<int> skillIds = new List<int>();

	void OnEnable()
	{
		HeroSkillDataSource.instance.uiMng = this;
		Refresh();
	}

	void OnDisable()
	{
		if (HeroSkillDataSource.instance.uiMng == this)
		{
			HeroSkillDataSource.instance.uiMng = null;
		}
	}

	// The skills the hero has learned (level 1 or more).
	public void Refresh()
	{
		skillIds.Clear();
		foreach (KeyValuePair<int, CodeStage.AntiCheat.ObscuredTypes.ObscuredInt> skill in HeroSkillDataSource.instance.AllHeroSkill)
		{
			if ((int)skill.Value > 0)
			{
				skillIds.Add(skill.Key);
			}
		}
		skillIds.Sort();
		KMTools.ShowRows(rows, skillIds.Count, grid, prbSkill);
		for (int i = 0; i < skillIds.Count; i++)
		{
			int id = skillIds[i];
			int level = HeroSkillDataSource.instance.GetSkillLevelByID(id);
			CostParam param = SkillUpgradeCostData.GetData(id, level, true);
			Transform row = rows[i];
			UIEventListener.Get(row.Find("Upgrade").gameObject).onClick = OnUpgrade;
			row.Find("Icon").GetComponent<UISprite>().spriteName = StaticSkill.Instance().getStr(id, "icon");
			row.Find("Name").GetComponent<UILabel>().text = TextDataManager.GetStrFromStaticData(StaticSkill.Instance(), id, "name");
			row.Find("Level").GetComponent<UILabel>().text = "Lv" + level;
			row.Find("Cost").GetComponent<UILabel>().text = (int)param.unlockLevel == -1 ? TextDataManager.GetText("UI_TEXT_SKILL_MAX") : ((int)param.money1).ToString();
		}
	}

	void OnUpgrade(GameObject button)
	{
		int id = skillIds[rows.IndexOf(button.transform.parent)];
		HeroSkillDataSource data = HeroSkillDataSource.instance;
		int level = data.GetSkillLevelByID(id);
		CostParam param = SkillUpgradeCostData.GetData(id, level, false);
		if (!data.CheckSkillCanUpgrade(id, level))
		{
			if ((int)param.unlockLevel != -1 && (int)UserData.instance.gold < (int)param.money1)
			{
				UITipManager.instance.ShowMoneyNotEnough("Tip_NoMoney", GlobalDef.MoneyType.MONEY_GOLD);
			}
			return;
		}
		UserData.instance.subMoney(GlobalDef.MoneyType.MONEY_GOLD, param.money1);
		if ((int)param.money2 > 0)
		{
			UserData.instance.subMoney(GlobalDef.MoneyType.MONEY_DIAMOND, param.money2);
		}
		data.SaveSkillLevelByID(id, level + 1);
		HeroManager.instance.getMainHero().GetSkillManager().InitHeroSkillList();
		Refresh();
	}
}
