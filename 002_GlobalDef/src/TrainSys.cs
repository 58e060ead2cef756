// The training screen (view TrainSys): the six trainings of the train table with their level, the value each adds
// to the main hero and the gold of its next level; a row's Upgrade raises that training for its price.
using UnityEngine;
using System.Collections.Generic;

public class TrainSys : MonoBehaviour
{
	public UIGrid grid;
	// A row: Icon (UISprite), Name, Level, Value and Price (UILabel), Upgrade (button).
	public Transform prbTrain;

	List<Transform> rows = new List<Transform>();

	void OnEnable()
	{
		Refresh();
	}

	void Refresh()
	{
		int count = UserData.instance.TrainSkillLevel.Length;
		KMTools.ShowRows(rows, count, grid, prbTrain);
		for (int i = 0; i < count; i++)
		{
			TrainData train = TrainData.GetData(i);
			int level = UserData.instance.getTrainLevelByIdx(i);
			Transform row = rows[i];
			row.Find("Icon").GetComponent<UISprite>().spriteName = train.icon;
			row.Find("Name").GetComponent<UILabel>().text = train.name;
			row.Find("Level").GetComponent<UILabel>().text = "Lv" + level;
			row.Find("Value").GetComponent<UILabel>().text = train.getPropertyValue(level).ToString();
			row.Find("Price").GetComponent<UILabel>().text = level >= train.max_lv ? TextDataManager.GetText("UI_TEXT_SKILL_MAX") : train.getPrice(level).ToString();
			UIEventListener.Get(row.Find("Upgrade").gameObject).onClick = OnUpgrade;
		}
	}

	void OnUpgrade(GameObject button)
	{
		int idx = rows.IndexOf(button.transform.parent);
		TrainData train = TrainData.GetData(idx);
		int level = UserData.instance.getTrainLevelByIdx(idx);
		if (level >= train.max_lv)
		{
			return;
		}
		int price = train.getPrice(level);
		if ((int)UserData.instance.gold < price)
		{
			UITipManager.instance.ShowMoneyNotEnough("Tip_NoMoney", GlobalDef.MoneyType.MONEY_GOLD);
			return;
		}
		UserData.instance.setTrainLevelByIdx(idx, level + 1);
		LocalData.instance().saveTrainSkill();
		UserData.instance.subMoney(GlobalDef.MoneyType.MONEY_GOLD, price);
		HeroManager.instance.getMainHero().refreshProperty();
		Refresh();
	}
}
