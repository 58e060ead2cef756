// One achievement (a row of Data/achievement.csv): the tally it counts (a DataStatistics key), the target,
// its achievement points and award, and whether the award was taken.
using System.Collections.Generic;

public class AchievementData
{
	public int templateID;
	public int type;
	public string name;
	public string describe;
	public string dataKey;
	public int num_1;
	public int achievement_point;
	public int awardtype1;
	public int awardid1;
	public int awardcount1;
	public bool finished;

	/// <summary>
	/// Read from the DataStatistics tally named by dataKey on each access, so progress is never
	/// held in this object.
	/// </summary>
	public int cur
	{
		get { return DataStatistics.instance.GetRecord(dataKey); }
	}

	/// <summary>
	/// Fills the fields from table row id; name and describe go through TextDataManager, the rest
	/// are raw cells. finished is left alone here, because the manager sets it from its saved list.
	/// </summary>
	public void parseData(int id)
	{
		csvDataParent table = AchievementDataManager.Table;
		templateID = id;
		type = table.getInt(id, "type");
		name = TextDataManager.GetStrFromStaticData(table, id, "name");
		describe = TextDataManager.GetStrFromStaticData(table, id, "describe");
		dataKey = table.getStr(id, "key");
		num_1 = table.getInt(id, "num_1");
		achievement_point = table.getInt(id, "achievement_point");
		awardtype1 = table.getInt(id, "awardtype1");
		awardid1 = table.getInt(id, "awardid1");
		awardcount1 = table.getInt(id, "awardcount1");
	}

	public static string GetAwardSpriteNameByType(int type, int id)
	{
		return GlobalFunc.GetIconByType(type, id);
	}

	// Gives the award and the achievement points once the target is reached.
	public void Run()
	{
		// Already taken, or the tally is still short of num_1 (cur 4 with num_1 5): nothing is
		// granted and nothing is saved.
		if (finished || cur < num_1)
		{
			return;
		}
		switch (awardtype1)
		{
		case GlobalDef.UD_PRICE_TYPE_EQUIPMENT:
			// Equipment arrives as awardcount1 separate pieces, each new and built with zeros for
			// the other LocalEquipData arguments; materials and potions instead add the whole
			// count to one bag entry.
			for (int i = 0; i < awardcount1; i++)
			{
				BagManager.instance.getEquipmentBag().AddItem(new EquipmentItem(new LocalEquipData(awardid1, 0, 0, 0)));
			}
			break;
		case GlobalDef.UD_PRICE_TYPE_MATERIAL:
		case GlobalDef.UD_PRICE_TYPE_POTION:
			BagManager.instance.getBagByType(awardtype1).addToNum(awardid1, awardcount1);
			break;
		// Diamonds and gold go to UserData with their own statistics keys, so those gains are
		// tallied apart from other income.
		case (int)GlobalDef.ItemType.ITEM_DIAMOND:
			UserData.instance.addMoney(GlobalDef.MoneyType.MONEY_DIAMOND, awardcount1, UDStatistics.DataKey.GemByOther);
			break;
		case (int)GlobalDef.ItemType.ITEM_GOLD:
			UserData.instance.addMoney(GlobalDef.MoneyType.MONEY_GOLD, awardcount1, UDStatistics.DataKey.GoldByOther);
			break;
		case GlobalDef.UD_PRICE_TYPE_GENERALHERO:
			HeroManager.instance.DrawOneGeneral(awardid1);
			HeroManager.instance.saveGeneralHero();
			break;
		}
		// Runs for every award type, money and hero included; a type that matches no case gives no
		// item but still earns the points and is marked finished. finished is set before saveData
		// so the manager's save, which reads its cached entries, records this id.
		BagManager.instance.saveByType(awardtype1);
		DataStatistics.instance.AddRecord("achievementPoint", achievement_point);
		finished = true;
		AchievementDataManager.instance.saveData();
	}

	/// <summary>
	/// Always returns one item whose name is looked up by award type and whose icon comes from
	/// GlobalFunc; equipment and hero awards switch the atlas.
	/// </summary>
	public SuccessItem[] GetShowItems()
	{
		string itemName;
		SuccessItem.AtlasType atlas = SuccessItem.AtlasType.Default;
		switch (awardtype1)
		{
		case GlobalDef.UD_PRICE_TYPE_EQUIPMENT:
			itemName = TextDataManager.GetStrFromStaticData(StaticEquipment.Instance(), awardid1, "name");
			atlas = SuccessItem.AtlasType.Equipment;
			break;
		case GlobalDef.UD_PRICE_TYPE_MATERIAL:
			itemName = TextDataManager.GetStrFromStaticData(StaticMaterial.Instance(), awardid1, "name");
			break;
		case GlobalDef.UD_PRICE_TYPE_POTION:
			itemName = TextDataManager.GetStrFromStaticData(StaticPotion.Instance(), awardid1, "name");
			break;
		case GlobalDef.UD_PRICE_TYPE_GENERALHERO:
			itemName = TextDataManager.GetStrFromStaticData(StaticHero.Instance(), awardid1, "name");
			atlas = SuccessItem.AtlasType.Hero;
			break;
		case (int)GlobalDef.ItemType.ITEM_DIAMOND:
			itemName = TextDataManager.GetText("UI_TEXT_ITEM_NAME_DIAMOND");
			break;
		// Gold and any type not listed above both show the gold name.
		default:
			itemName = TextDataManager.GetText("UI_TEXT_ITEM_NAME_GOLD");
			break;
		}
		List<SuccessItem> items = new List<SuccessItem>();
		items.Add(new SuccessItem(GetAwardSpriteNameByType(awardtype1, awardid1), itemName, awardcount1, atlas));
		return items.ToArray();
	}
}
