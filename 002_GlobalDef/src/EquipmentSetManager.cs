// The equipment set draw's state: whether the first draw is still to come, and today's set, whose pieces
// come three times as often (re-picked each day; equipment.csv columns suit and suit_name).
using System.Collections.Generic;

public class EquipmentSetManager
{
	public static readonly EquipmentSetManager instance = new EquipmentSetManager();

	public bool bFirstDraw = true;
	public int tripleSetId;
	private string tripleDate = string.Empty;

	private static string Key(GlobalDef.UserPro pro)
	{
		return UserDataDef.UserProName[(int)pro];
	}

	// A new player; LocalData saves it with the rest.
	public void InitData()
	{
		bFirstDraw = true;
		PickSet();
	}

	public void readData()
	{
		if (PlayerPrefsX.hasKey(Key(GlobalDef.UserPro.PRO_EQUIPMENT_SET_FIRST_DRAW)))
		{
			bFirstDraw = PlayerPrefsX.GetBool(Key(GlobalDef.UserPro.PRO_EQUIPMENT_SET_FIRST_DRAW));
		}
		tripleSetId = PlayerPrefsX.GetInt(Key(GlobalDef.UserPro.PRO_EQUIPMENT_SET_DAILY_TRIPLE_ID));
		tripleDate = PlayerPrefsX.GetString(Key(GlobalDef.UserPro.PRO_EQUIPMENT_SET_DAILY_TRIPLE_TIME), string.Empty);
		if (tripleDate != GlobalFunc.getTodayTimeStr())
		{
			ResetDailySet();
		}
	}

	public void SaveData()
	{
		PlayerPrefsX.SetBool(Key(GlobalDef.UserPro.PRO_EQUIPMENT_SET_FIRST_DRAW), bFirstDraw);
		PlayerPrefsX.SetInt(Key(GlobalDef.UserPro.PRO_EQUIPMENT_SET_DAILY_TRIPLE_ID), tripleSetId);
		PlayerPrefsX.SetString(Key(GlobalDef.UserPro.PRO_EQUIPMENT_SET_DAILY_TRIPLE_TIME), tripleDate);
	}

	public void ResetDailySet()
	{
		PickSet();
		SaveData();
	}

	// Today's set, picked among the sets of the equipment table.
	private void PickSet()
	{
		List<int> sets = new List<int>();
		StaticEquipment data = StaticEquipment.Instance();
		foreach (int id in data.allID)
		{
			int suit = data.getInt(id, "suit");
			if (suit > 0 && !sets.Contains(suit))
			{
				sets.Add(suit);
			}
		}
		tripleSetId = sets.Count > 0 ? sets[UnityEngine.Random.Range(0, sets.Count)] : 0;
		tripleDate = GlobalFunc.getTodayTimeStr();
	}

	public string GetTodayTripleSetName()
	{
		StaticEquipment data = StaticEquipment.Instance();
		foreach (int id in data.allID)
		{
			if (data.getInt(id, "suit") == tripleSetId)
			{
				return TextDataManager.GetStrFromStaticData(data, id, "suit_name");
			}
		}
		return string.Empty;
	}
}
