// The arena (PVP) state: today's fights left, the opponents list from the server, and the conversion of heroes to and from the protocol.
using System.Collections.Generic;
using UnityEngine;
using VitServer;

public class PVPRankData : MonoBehaviour
{
	public const int FIGHT_TIMES_MAX = 5;

	public static PVPRankData _instance
	{
		get { return MonoInstancePool.getInstance<PVPRankData>(); }
	}

	public int fightTimes = FIGHT_TIMES_MAX;
	public int buyCount;
	public int rank1Count;
	public int rank;
	// The rank before the last fight, kept when its end answer brings the new one.
	public int oldRank;
	public bool isWin;
	public List<PVP_Data> pvpList = new List<PVP_Data>();
	// The opponent of the current fight, set when one is chosen from pvpList.
	public PVP_Data fightOtherData = new PVP_Data();

	void Awake()
	{
		ReadData();
	}

	public void decodeList(MsgGetPVPListRep rep)
	{
		rank = rep.rank;
		pvpList = rep.pvpList;
	}

	public void decodeList(MsgEndFightRep rep)
	{
		oldRank = rank;
		rank = rep.rank;
		pvpList = rep.pvpList;
	}

	// The protocol form of a hero: template, level and equipment (null for no hero).
	public Hero_Data getData(HeroData hero, int type)
	{
		if (hero == null)
		{
			return null;
		}
		Hero_Data data = new Hero_Data();
		data.type = type;
		data.templateID = hero.templateID;
		data.level = hero.level;
		List<EquipmentItem> equips = hero.equipmentList.GetEquipment();
		for (int i = 0; i < equips.Count; i++)
		{
			PVPEquip equip = new PVPEquip();
			equip.id = (int)equips[i].templateID;
			equip.level = (int)equips[i].enhanceLevel;
			data.equips.Add(equip);
		}
		return data;
	}

	// An opponent hero from its protocol form, with the potion and card bonuses the server sent.
	public HeroData decodeHeroData(Hero_Data data, enCharacterType type)
	{
		PVPHeroData hero = new PVPHeroData();
		hero.cha_type = type;
		hero.bIsGeneral = type == enCharacterType.CHAR_TYPE_ENEMY_ATTENDANT;
		hero.parseData(data.templateID);
		hero.level = data.level;
		for (int i = 0; i < data.equips.Count; i++)
		{
			EquipmentItem equip = new EquipmentItem(new LocalEquipData(data.equips[i].id, data.equips[i].level, 0, 0));
			hero.equipmentList.SwitchItem(equip, true);
		}
		hero.SetProperty(data.potion, data.lieutCard);
		return hero;
	}

	public void AddRank1Count()
	{
		rank1Count++;
		UDStatistics.instance.AddGlobalData(UDStatistics.DataKey.PVPRank1, 1);
	}

	// A new day: all fights back.
	public void Refresh()
	{
		fightTimes = FIGHT_TIMES_MAX;
		buyCount = 0;
		SaveData(true);
	}

	public void ReadData()
	{
		string key = UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_PVP_FIGHT_TIMES];
		fightTimes = PlayerPrefsX.hasKey(key) ? PlayerPrefsX.GetInt(key) : FIGHT_TIMES_MAX;
		buyCount = PlayerPrefsX.GetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_PVP_FIGHT_TIMES_BUY_COUNT]);
		rank1Count = PlayerPrefsX.GetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_PVP_RANK_1]);
	}

	public void SaveData(bool bSave)
	{
		PlayerPrefsX.SetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_PVP_FIGHT_TIMES], fightTimes);
		PlayerPrefsX.SetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_PVP_FIGHT_TIMES_BUY_COUNT], buyCount);
		PlayerPrefsX.SetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_PVP_RANK_1], rank1Count);
		if (bSave)
		{
			GlobalFunc.SaveData();
		}
	}
}
