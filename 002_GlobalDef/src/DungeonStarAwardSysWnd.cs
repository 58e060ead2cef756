// The dungeon star award screen (view DungeonStarAwardSysWnd): a row per star count of the star award table; a row
// reached takes its two awards once, one not reached goes back to the dungeon map.
using UnityEngine;
using System.Collections.Generic;

public class DungeonStarAwardSysWnd : MonoBehaviour
{
	public UIGrid grid;
	public UIDungeonStarAwardItem prbItem;
	public UILabel totalStar;

	List<UIDungeonStarAwardItem> items = new List<UIDungeonStarAwardItem>();

	void OnEnable()
	{
		Refresh();
	}

	void Refresh()
	{
		int[] stars = StaticStar_award.Instance().allID;
		for (int i = 0; i < stars.Length; i++)
		{
			if (i == items.Count)
			{
				UIDungeonStarAwardItem item = KMTools.AddChild<UIDungeonStarAwardItem>(grid.gameObject, prbItem);
				item.takeEvent = OnTake;
				item.gotoEvent = OnGoto;
				items.Add(item);
			}
			items[i].SetData(stars[i]);
		}
		totalStar.text = DungeonDataManager.instance.GetTotalStar() + "/" + DungeonDataManager.allStarNum;
		grid.repositionNow = true;
	}

	void OnTake(int nStar)
	{
		if (!DungeonDataManager.instance.TakeStarAward(nStar))
		{
			return;
		}
		StaticStar_award table = StaticStar_award.Instance();
		for (int i = 1; i <= 2; i++)
		{
			GiveAward(table.getInt(nStar, "awardtype" + i), table.getInt(nStar, "awardid" + i), table.getInt(nStar, "awardcount" + i));
		}
		Refresh();
	}

	static void GiveAward(int type, int id, int num)
	{
		switch (type)
		{
		case (int)GlobalDef.AWARD_TYPE.AT_EQUIPMENT:
			for (int i = 0; i < num; i++)
			{
				BagManager.instance.getEquipmentBag().AddItem(new EquipmentItem(new LocalEquipData(id, 0, 0, 0)));
			}
			BagManager.instance.saveByType(GlobalDef.UD_PRICE_TYPE_EQUIPMENT);
			break;
		case (int)GlobalDef.AWARD_TYPE.AT_TRIM:
			BagManager.instance.getBagByType(GlobalDef.UD_PRICE_TYPE_MATERIAL).addToNum(id, num);
			BagManager.instance.saveByType(GlobalDef.UD_PRICE_TYPE_MATERIAL);
			break;
		case (int)GlobalDef.AWARD_TYPE.AT_CURRENCY_DIAMOND:
			UserData.instance.addMoney(GlobalDef.MoneyType.MONEY_DIAMOND, num, UDStatistics.DataKey.GemByOther);
			break;
		case (int)GlobalDef.AWARD_TYPE.AT_CHARACTER:
			for (int i = 0; i < num; i++)
			{
				HeroManager.instance.DrawOneGeneral(id);
			}
			HeroManager.instance.saveGeneralHero();
			break;
		case (int)GlobalDef.AWARD_TYPE.AT_CURRENCY_GOLD:
			UserData.instance.addMoney(GlobalDef.MoneyType.MONEY_GOLD, num, UDStatistics.DataKey.GoldByOther);
			break;
		case (int)GlobalDef.AWARD_TYPE.AT_EXP:
			HeroManager.instance.getMainHero().AddExp(num);
			HeroManager.instance.saveMainHero();
			break;
		}
	}

	// As a daily task's goto does: the windows closed, the map shown at the furthest dungeon.
	void OnGoto(int nStar)
	{
		UIManager.instance.hideAll();
		MainMenuManager.instance.showMap();
		DungeonDataManager.instance.uiMng.ShowLast();
	}
}
