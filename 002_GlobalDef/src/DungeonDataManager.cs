// The player's dungeon progress: which dungeons are open, their stars, the star awards taken, and the daily
// collection the passed special (hard) dungeons give, with its plunder part from the server.
using System.Collections.Generic;

public class DungeonDataManager
{
	public static DungeonDataManager instance
	{
		get { return UserData.instance.m_dungeonMng; }
	}

	// Rows of dungeon.csv with the player's stars and unlock state on them.
	private static Dictionary<int, DungeonData> m_dict = new Dictionary<int, DungeonData>();

	public bool isDirty { get; set; }
	public GlobalDef.DungeonDiffType diffType { get; set; }
	public bool bFirstShowSpecial = true;
	public bool bMapActive { get; set; }
	public bool bDailyCollectionTaken;
	// The furthest normal dungeon open.
	public int lastDungeonID;
	// Each new map (a new main city) builds its stage icons once.
	private UIDungeonMap3D m_uiMng;
	public UIDungeonMap3D uiMng
	{
		get { return m_uiMng; }
		set { m_uiMng = value; isDirty = true; }
	}
	// Today's plunder results the server reports: defences lost and attacks won.
	public int defFail;
	public int atkSuc;

	private List<int> starAwardTaken = new List<int>();
	private List<DungeonCollectionData> extraYesterday = new List<DungeonCollectionData>();
	private List<DungeonCollectionData> extraToday = new List<DungeonCollectionData>();
	private string collectionDate = string.Empty;
	private long lastInfoTime;

	public DungeonDataManager()
	{
		ResetProgress();
	}

	private static string Key(GlobalDef.UserPro pro)
	{
		return UserDataDef.UserProName[(int)pro];
	}

	public static DungeonData GetStaticData(int id)
	{
		DungeonData data;
		if (!m_dict.TryGetValue(id, out data))
		{
			data = new DungeonData();
			data.parseData(id);
			m_dict.Add(id, data);
		}
		return data;
	}

	private static bool IsNormal(DungeonData data)
	{
		return data.myType == 1 && data.difficulty_type == (int)GlobalDef.DungeonDiffType.NORAML;
	}

	private static bool IsSpecial(DungeonData data)
	{
		return data.difficulty_type == (int)GlobalDef.DungeonDiffType.SPECIAL;
	}

	private static List<DungeonData> AllDungeons()
	{
		List<DungeonData> all = new List<DungeonData>();
		foreach (int id in StaticDungeon.Instance().allID)
		{
			all.Add(GetStaticData(id));
		}
		return all;
	}

	// Three stars for each normal dungeon.
	public static int allStarNum
	{
		get
		{
			int count = 0;
			foreach (DungeonData data in AllDungeons())
			{
				if (IsNormal(data))
				{
					count++;
				}
			}
			return count * 3;
		}
	}

	// The first normal dungeon: the lowest normal id.
	private static int FirstDungeonId()
	{
		int first = 0;
		foreach (DungeonData data in AllDungeons())
		{
			if (IsNormal(data) && (first == 0 || data.templateID < first))
			{
				first = data.templateID;
			}
		}
		return first;
	}

	private static void SetStar(DungeonData data, int star)
	{
		data.star = star;
		for (int i = 0; i < data.starLst.Count; i++)
		{
			data.starLst[i] = i < star;
		}
	}

	// A new player: only the first normal dungeon open, no stars.
	private void ResetProgress()
	{
		foreach (DungeonData data in AllDungeons())
		{
			SetStar(data, 0);
			data.unlock = false;
		}
		lastDungeonID = FirstDungeonId();
		GetStaticData(lastDungeonID).unlock = true;
		starAwardTaken.Clear();
		isDirty = true;
	}

	public static int GetSpecialDungeonId(int id)
	{
		foreach (DungeonData data in AllDungeons())
		{
			if (IsSpecial(data) && data.belongto_id == id)
			{
				return data.templateID;
			}
		}
		return 0;
	}

	public static FirstPassAward GetFirstPassAward(int dungeonID)
	{
		FirstPassAward award = new FirstPassAward();
		award.parseData(dungeonID);
		return award;
	}

	public static bool IsCompleteCurLevel()
	{
		return GetStaticData(LevelData.curDungeonId).IsPassed();
	}

	public bool IsCurDungeonSpecial()
	{
		return IsSpecial(GetStaticData(LevelData.curDungeonId));
	}

	// The lowest open normal dungeon not yet passed that has a first-pass award; 0 if none.
	public int GetNearestFirstAwardDungeon()
	{
		int nearest = 0;
		foreach (DungeonData data in AllDungeons())
		{
			if (IsNormal(data) && data.unlock && !data.IsPassed() && GetFirstPassAward(data.templateID).contentTxt != "0"
				&& (nearest == 0 || data.templateID < nearest))
			{
				nearest = data.templateID;
			}
		}
		return nearest;
	}

	public int GetTotalStar()
	{
		int total = 0;
		foreach (DungeonData data in AllDungeons())
		{
			if (IsNormal(data))
			{
				total += data.star;
			}
		}
		return total;
	}

	public int GetUnlockDungeonCount()
	{
		int count = 0;
		foreach (DungeonData data in AllDungeons())
		{
			if (IsNormal(data) && data.unlock)
			{
				count++;
			}
		}
		return count;
	}

	public List<int> GetPassedSpecialDungeons()
	{
		List<int> ids = new List<int>();
		foreach (DungeonData data in AllDungeons())
		{
			if (IsSpecial(data) && data.IsPassed())
			{
				ids.Add(data.templateID);
			}
		}
		return ids;
	}

	public int GetPassedSpecialDungeonNum()
	{
		return GetPassedSpecialDungeons().Count;
	}

	public bool HasStarAwardTaken(int nStar)
	{
		return starAwardTaken.Contains(nStar);
	}

	// Records the award of that star count as taken; false when it is taken already or the stars are short.
	public bool TakeStarAward(int nStar)
	{
		if (HasStarAwardTaken(nStar) || GetTotalStar() < nStar)
		{
			return false;
		}
		starAwardTaken.Add(nStar);
		saveData();
		return true;
	}

	// Opens the dungeon and the one it leads to, and its special dungeon once it is passed.
	public void UnlockDungeon(int dungeonId)
	{
		DungeonData data = GetStaticData(dungeonId);
		data.unlock = true;
		if (data.linkeddg > 0)
		{
			DungeonData next = GetStaticData(data.linkeddg);
			next.unlock = true;
			if (IsNormal(next) && next.templateID > lastDungeonID)
			{
				lastDungeonID = next.templateID;
			}
		}
		int special = GetSpecialDungeonId(dungeonId);
		if (special > 0 && data.IsPassed())
		{
			GetStaticData(special).unlock = true;
		}
		isDirty = true;
	}

	public void SetRandomStar(int dungeonId)
	{
		SetStar(GetStaticData(dungeonId), UnityEngine.Random.Range(1, 4));
	}

	public void UnlockAllDungeon()
	{
		foreach (DungeonData data in AllDungeons())
		{
			data.unlock = true;
			if (IsNormal(data) && data.templateID > lastDungeonID)
			{
				lastDungeonID = data.templateID;
			}
		}
		isDirty = true;
	}

	public void LockAllDungeon()
	{
		ResetProgress();
		saveData();
	}

	#region daily collection
	// Gold, material and diamond (in this order) that the passed special dungeons give each day: their
	// collect_reward 1 (gold), 2 (material) and 3 (diamond) columns.
	public List<DungeonCollectionData> GetTotalCollectionData()
	{
		DungeonCollectionData gold = NewCollection(GlobalDef.DungeonCollectionType.GOLD, 0, 0);
		DungeonCollectionData material = NewCollection(GlobalDef.DungeonCollectionType.MATERIAL, 0, 0);
		DungeonCollectionData diamond = NewCollection(GlobalDef.DungeonCollectionType.DIAMOND, 0, 0);
		foreach (int id in GetPassedSpecialDungeons())
		{
			DungeonData data = GetStaticData(id);
			gold.m_num += data.collect_reward_num1;
			material.m_templateID = data.collect_reward_id2;
			material.m_num += data.collect_reward_num2;
			diamond.m_num += data.collect_reward_num3;
		}
		return new List<DungeonCollectionData> { gold, material, diamond };
	}

	// The daily collection with yesterday's plunder gains and losses added.
	public List<DungeonCollectionData> GetServerTotalCollectionData()
	{
		List<DungeonCollectionData> total = GetTotalCollectionData();
		foreach (DungeonCollectionData extra in extraYesterday)
		{
			DungeonCollectionData data = GetCollectionDataByType(total, extra.m_type);
			if (data != null)
			{
				data.m_num += extra.m_num;
				if (data.m_num < 0)
				{
					data.m_num = 0;
				}
			}
		}
		return total;
	}

	public List<DungeonCollectionData> GetServerTodayExtraCollectionData()
	{
		return extraToday;
	}

	// The first entry of that type (GlobalDef.DungeonCollectionType); null if none.
	public DungeonCollectionData GetCollectionDataByType(List<DungeonCollectionData> list, int type)
	{
		foreach (DungeonCollectionData data in list)
		{
			if (data.m_type == type)
			{
				return data;
			}
		}
		return null;
	}

	private static DungeonCollectionData NewCollection(GlobalDef.DungeonCollectionType type, int templateID, int num)
	{
		DungeonCollectionData data = new DungeonCollectionData();
		data.m_type = (int)type;
		data.m_templateID = templateID;
		data.m_num = num;
		return data;
	}

	private static List<DungeonCollectionData> Decode(List<VitServer.CollectionAwardData> list)
	{
		List<DungeonCollectionData> ret = new List<DungeonCollectionData>();
		foreach (VitServer.CollectionAwardData award in list)
		{
			ret.Add(NewCollection((GlobalDef.DungeonCollectionType)award.paramType, award.paramId, award.paramNum));
		}
		return ret;
	}

	public void DecodeYestodayExtraCollectionData(List<VitServer.CollectionAwardData> list)
	{
		extraYesterday = Decode(list);
	}

	public void DecodeTodayExtraCollectionData(List<VitServer.CollectionAwardData> list)
	{
		extraToday = Decode(list);
	}

	// Asks the server for today's collection state unless it was asked less than intervalSeconds ago;
	// true when a request went out (callBack runs on its answer).
	public bool GetCollectionInfoRequest(int intervalSeconds, EventDelegate.Callback callBack)
	{
		long now = GlobalFunc.getNowTimestamp();
		if (now - lastInfoTime < intervalSeconds)
		{
			return false;
		}
		lastInfoTime = now;
		HttpMsgHandler.SendDungeonCollection(GlobalDef.DungeonCollectionInfoType.GET_INFO, callBack);
		return true;
	}

	private void GiveCollection(List<DungeonCollectionData> list)
	{
		foreach (DungeonCollectionData data in list)
		{
			if (data.m_num <= 0)
			{
				continue;
			}
			switch ((GlobalDef.DungeonCollectionType)data.m_type)
			{
			case GlobalDef.DungeonCollectionType.GOLD:
				UserData.instance.addMoney(GlobalDef.MoneyType.MONEY_GOLD, data.m_num, UDStatistics.DataKey.GoldByOther);
				break;
			case GlobalDef.DungeonCollectionType.DIAMOND:
				UserData.instance.addMoney(GlobalDef.MoneyType.MONEY_DIAMOND, data.m_num, UDStatistics.DataKey.GemByOther);
				break;
			case GlobalDef.DungeonCollectionType.MATERIAL:
				BagManager.instance.getMaterialBag().addToNum(data.m_templateID, data.m_num);
				BagManager.instance.saveByType(GlobalDef.UD_PRICE_TYPE_MATERIAL);
				break;
			}
		}
		bDailyCollectionTaken = true;
		collectionDate = GlobalFunc.getTodayTimeStr();
		saveData();
	}

	// Takes today's collection (the server has granted it).
	public void TakeServerDungeonDailyCollection()
	{
		GiveCollection(GetServerTotalCollectionData());
	}

	public void TakeSpecialDungeonDailyCollection()
	{
		if (!bDailyCollectionTaken)
		{
			GiveCollection(GetTotalCollectionData());
		}
	}

	public void ResetDaily()
	{
		bDailyCollectionTaken = false;
		extraYesterday.Clear();
		extraToday.Clear();
	}
	#endregion

	#region saved data
	// PRO_DUNGEON holds id, goals met (bit i set for starLst[i]), open (0/1) for each dungeon open or starred.
	public void saveData()
	{
		List<int> arr = new List<int>();
		foreach (DungeonData data in AllDungeons())
		{
			if (data.unlock || data.star > 0)
			{
				int goals = 0;
				for (int g = 0; g < data.starLst.Count; g++)
					goals |= data.starLst[g] ? 1 << g : 0;
				arr.Add(data.templateID);
				arr.Add(goals);
				arr.Add(data.unlock ? 1 : 0);
			}
		}
		PlayerPrefsX.SetIntArray(Key(GlobalDef.UserPro.PRO_DUNGEON), arr.ToArray());
		PlayerPrefsX.SetInt(Key(GlobalDef.UserPro.PRO_DUNGEON_LAST_ID), lastDungeonID);
		PlayerPrefsX.SetIntArray(Key(GlobalDef.UserPro.PRO_DUNGEON_STAR_AWARD), starAwardTaken.ToArray());
		PlayerPrefsX.SetBool(Key(GlobalDef.UserPro.PRO_DUNGEON_FIRST_SHOW_SPECIAL), bFirstShowSpecial);
		PlayerPrefsX.SetString(Key(GlobalDef.UserPro.PRO_DUNGEON_DAILY_COLLECTION), collectionDate);
	}

	public void readData()
	{
		if (!PlayerPrefsX.hasKey(Key(GlobalDef.UserPro.PRO_DUNGEON)))
		{
			ResetProgress();
			return;
		}
		foreach (DungeonData data in AllDungeons())
		{
			SetStar(data, 0);
			data.unlock = false;
		}
		int[] arr = PlayerPrefsX.GetIntArray(Key(GlobalDef.UserPro.PRO_DUNGEON));
		for (int i = 0; i + 2 < arr.Length; i += 3)
		{
			DungeonData data = GetStaticData(arr[i]);
			for (int g = 0; g < data.starLst.Count; g++)
				data.starLst[g] = (arr[i + 1] >> g & 1) == 1;
			data.star = data.starLst.FindAll(done => done).Count;
			data.unlock = arr[i + 2] == 1;
		}
		lastDungeonID = PlayerPrefsX.GetInt(Key(GlobalDef.UserPro.PRO_DUNGEON_LAST_ID));
		starAwardTaken = new List<int>(PlayerPrefsX.GetIntArray(Key(GlobalDef.UserPro.PRO_DUNGEON_STAR_AWARD)));
		if (PlayerPrefsX.hasKey(Key(GlobalDef.UserPro.PRO_DUNGEON_FIRST_SHOW_SPECIAL)))
		{
			bFirstShowSpecial = PlayerPrefsX.GetBool(Key(GlobalDef.UserPro.PRO_DUNGEON_FIRST_SHOW_SPECIAL));
		}
		collectionDate = PlayerPrefsX.GetString(Key(GlobalDef.UserPro.PRO_DUNGEON_DAILY_COLLECTION), string.Empty);
		bDailyCollectionTaken = collectionDate == GlobalFunc.getTodayTimeStr();
		isDirty = true;
	}
	#endregion
}
