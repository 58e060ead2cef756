/*
 * Saves and restores the player's game state through PlayerPrefsX. Keys come from
 * UserDataDef.UserProName, looked up either by a GlobalDef.UserPro value or by a raw index.
 * SaveBaseData writes the scalar account, currency and setting values. SaveData calls it, then
 * writes the hero, general and bag arrays and has many manager singletons save their own data.
 * saveDataByType sends one property to the narrowest save it has and falls back to SaveData.
 * readData reverses this: with no PRO_HASDATA marker it sets up defaults and saves them at once;
 * otherwise it reads each key only if present, so absent keys keep the values already in memory.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System;
using UnityEngine;

public class LocalData
{
	/// <summary>
	/// Holds the one LocalData; stays null until instance() is first called.
	/// </summary>
	private static LocalData userData = null;

	/// <summary>
	/// Creates the LocalData on the first call and returns that same object on every later call.
	/// </summary>
	public static LocalData instance()
	{
		if (userData == null)
		{
			userData = new LocalData();
		}
		return userData;
	}

	/// <summary>
	/// Writes the version name and each scalar UserData value under its key, plus lottery,
	/// clear-level, PVP rank, daily-drop and medicine data through their owners' save methods. The
	/// casts turn each field into the int, float or bool the matching setter takes. Unlike
	/// saveEmailAndPassword and saveGuidAndToken, this method never calls PlayerPrefsX.Save.
	/// </summary>
	public void SaveBaseData()
	{
		PlayerPrefsX.SetString("version", ChannelMgr.GetInstance().versionName);
		UserData instance = MonoInstancePool.getInstance<UserData>(true, null);
		PlayerPrefsX.SetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_GOLD], (int)instance.gold);
		PlayerPrefsX.SetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_DIAMOND], (int)instance.diamond);
		PlayerPrefsX.SetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_LEVEL], instance.level);
		PlayerPrefsX.SetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_EXP], (int)instance.exp);
		// Raw indices 5 and 6 are used here, and readData reads the same indices back into
		// vipLevel and vipExp, so both places must change together.
		PlayerPrefsX.SetInt(UserDataDef.UserProName[5], (int)instance.vipLevel);
		PlayerPrefsX.SetInt(UserDataDef.UserProName[6], (int)instance.vipExp);
		// The guid is stored as a string; readData turns it back with Convert.ToInt64, so it must
		// stay a plain decimal integer string.
		PlayerPrefsX.SetString(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_GUID], instance.guid.ToString());
		PlayerPrefsX.SetString(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_TOKEN], instance.token);
		PlayerPrefsX.SetString(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_USERNAME], instance.userName);
		instance.SaveLotteryData();
		PlayerPrefsX.SetIntArray(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_TRAINSKILL_LEVEL], instance.TrainSkillLevel);
		PlayerPrefsX.SetFloat(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_SOUND_VOLOME], (float)instance.soundVolome);
		PlayerPrefsX.SetFloat(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_BACK_GROUND_SOUND_VOLOME], (float)instance.backGroundVolome);
		// Raw indices 77 to 80 pair with the same indices in readData; renumbering one side would
		// load values into the wrong fields.
		PlayerPrefsX.SetInt(UserDataDef.UserProName[77], instance.buyGoldEquip_1);
		PlayerPrefsX.SetInt(UserDataDef.UserProName[78], instance.buyGoldEquip_2);
		PlayerPrefsX.SetInt(UserDataDef.UserProName[79], instance.tryGoldEquip_1);
		PlayerPrefsX.SetInt(UserDataDef.UserProName[80], instance.functionClose);
		PlayerPrefsX.SetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_FUNC_USE], instance.functionUse);
		PlayerPrefsX.SetBool(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_SOUND_SWITCH], instance.soundSwitch);
		PlayerPrefsX.SetBool(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_BACKGROUND_SOUND_SWITCH], instance.backgroundSoundSwitch);
		PlayerPrefsX.SetBool(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_SCREEN_QUALITY_SWITCH], instance.screenQualitylSwitch);
		PlayerPrefsX.SetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_STATISTIC_VERSION], instance.statisticVersion);
		PlayerPrefsX.SetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_PVP_MONEY], (int)instance.pvp_money);
		PlayerPrefsX.SetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_JIEJI_MONEY], (int)instance.jieji_money);
		PlayerPrefsX.SetBool(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_JIEJI_FREE], (bool)instance.jieji_isfree);
		PlayerPrefsX.SetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_STAMINA], (int)instance.stamina);

		instance.SaveClearLevel();

		// PVP rank data may not exist yet; the null check skips its save rather than throwing.
		if (PVPRankData._instance != null)
		{
			PVPRankData._instance.SaveData(true);
		}

		instance.SaveDailyDiamondDrop(false);
		instance.SaveLotteryMedicineID(false);
		instance.SaveMedicineData();
	}

	/// <summary>
	/// Writes the credentials, guid and token, sets the existing-local-account flag to 1 and then
	/// flushes with PlayerPrefsX.Save, so these values reach storage at once instead of waiting for
	/// a later save.
	/// </summary>
	public void saveEmailAndPassword()
	{
		Debug.Log("save email:" + UserData.instance.email);
		PlayerPrefsX.SetString(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_EMAIL], UserData.instance.email);
		PlayerPrefsX.SetString(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_PASSWORD], UserData.instance.passWord);

		Debug.Log("save guid:" + UserData.instance.guid);
		PlayerPrefsX.SetString(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_GUID], UserData.instance.guid.ToString());
		PlayerPrefsX.SetString(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_TOKEN], UserData.instance.token);

		PlayerPrefsX.SetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_EXIST_LOCAL_ACCOUNT], 1);
		PlayerPrefsX.Save();
	}

	/// <summary>
	/// Same as saveEmailAndPassword but without email and password. It flushes right away.
	/// </summary>
	public void saveGuidAndToken()
	{
		Debug.Log("save guid:" + UserData.instance.guid);
		PlayerPrefsX.SetString(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_GUID], UserData.instance.guid.ToString());
		PlayerPrefsX.SetString(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_TOKEN], UserData.instance.token);

		PlayerPrefsX.SetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_EXIST_LOCAL_ACCOUNT], 1);
		PlayerPrefsX.Save();
	}

	/// <summary>
	/// Looks only at the in-memory email and password, not at the stored account flag. It returns
	/// true only when both are non-empty; for example, an email with an empty password gives false.
	/// </summary>
	public bool existLocalAccount()
	{
		bool flag = string.IsNullOrEmpty(UserData.instance.email) || string.IsNullOrEmpty(UserData.instance.passWord);
		return !flag;
	}

	/// <summary>
	/// Writes only the train-skill array, under the same key SaveBaseData uses, so either call
	/// leaves the same stored value.
	/// </summary>
	public void saveTrainSkill()
	{
		UserData instance = MonoInstancePool.getInstance<UserData>(true, null);
		PlayerPrefsX.SetIntArray(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_TRAINSKILL_LEVEL], instance.TrainSkillLevel);
	}

	/// <summary>
	/// Full save. Base scalars come first, then the main hero, the generals and the bags, then the
	/// completion marker, then each manager's own save.
	/// </summary>
	public void SaveData()
	{
		UserData instance = MonoInstancePool.getInstance<UserData>(true, null);
		SaveBaseData();
		HeroData mainHero = HeroManager.instance.getMainHero();
		LocalHeroData localHeroData = mainHero.localHeroData();
		// The main hero is split into two arrays. readData passes both back to parseArrData and
		// treats the second as optional.
		int[] array = localHeroData.serializeArrData();
		int[] val = localHeroData.serializeArrData2();
		PlayerPrefsX.SetIntArray(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_MAINHERO], array);
		PlayerPrefsX.SetIntArray(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_MAINHERO_EQUIPMENT_MOREDATA], val);
		int curGeneralIdx = HeroManager.instance.curGeneralIdx;
		PlayerPrefsX.SetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_CURFIGHT_USEGENERAL], curGeneralIdx);
		int value = (!HeroManager.instance.bHasNewGeneral) ? 0 : 1;
		PlayerPrefsX.SetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_HAS_NEW_GENERAL], value);
		int generalCount = MonoInstancePool.getInstance<HeroManager>(true, null).getGeneralCount();
		// Each general goes under the PRO_GENERAL name with its index appended (suffix 0, 1, 2 and
		// so on). readData walks these suffixes from 0 and stops at the first missing one, so the
		// indices written here must be contiguous.
		for (int i = 0; i < generalCount; i++)
		{
			HeroData generalHeroByIdx = HeroManager.instance.getGeneralHeroByIdx(i);
			LocalGeneralData localGeneralData = generalHeroByIdx.localGeneralData();
			int[] value2 = localGeneralData.serializeArrData();
			PlayerPrefsX.SetIntArray(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_GENERAL] + i, value2);
		}
		FortressTaskManager.instance.SaveData();
		MonoInstancePool.getInstance<GuideLocalData>(true, null).saveData();
		// Bag type numbers pair with keys: 3 is medicine, 0 normal, 2 material. The equipment bag
		// is fetched on its own and uses two arrays; saveDataByType numbers it 1.
		BagStruct bagByType = MonoInstancePool.getInstance<BagManager>(true, null).getBagByType(3);
		BagStruct bagByType2 = MonoInstancePool.getInstance<BagManager>(true, null).getBagByType(0);
		EquipmentBag equipmentBag = MonoInstancePool.getInstance<BagManager>(true, null).getEquipmentBag();
		BagStruct bagByType3 = MonoInstancePool.getInstance<BagManager>(true, null).getBagByType(2);
		PlayerPrefsX.SetIntArray(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_MEDICINE_BAG], bagByType.serializeArrData());
		PlayerPrefsX.SetIntArray(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_NORMAL_BAG], bagByType2.serializeArrData());
		PlayerPrefsX.SetIntArray(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_EQUIPMENT_BAG], equipmentBag.serializeArrData());
		PlayerPrefsX.SetIntArray(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_MATERIAL_BAG], bagByType3.serializeArrData());
		PlayerPrefsX.SetIntArray(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_EQUIPMENT_MOREDATA], equipmentBag.serializeArrData2());
		instance.SaveLotteryData();
		EndLessManager.instance.saveData();
		HeroSkillDataSource.instance.SaveData();
		// This marker is the only thing HasData checks. Once it is written, the next readData
		// takes the load path instead of resetting to defaults.
		PlayerPrefsX.SetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_HASDATA], 1);
		HeadSetting.instance.SaveData(false);
		DataStatistics.instance.SaveLocalData();
		AchievementDataManager.instance.saveData();
		DungeonDataManager.instance.saveData();
		instance.SaveLocalDailyTimeStamp();
		EquipmentSetManager.instance.SaveData();
		DailyTaskDataManager.instance.saveData();
		PVPShopManager.instance.SaveData();

		if (PVPRankData._instance != null)
		{
			PVPRankData._instance.SaveData(true);
		}

		EndLessManager.instance.saveData();

		CornucopiaGiftBagModel.instance.SaveData();
		Daily6GiftBagModel.instance.SaveData();
		FirstChargeGiftManager.instance.SaveData();
		GiftBagDataManager.instance.SaveLevelGift();
		ActivityDataManager.getInstance().SaveData();
		PlunderDataManager.instance.SaveData();
		AdsManager.instance.SaveData();
		GlobalFunc.SaveData();
	}

	/// <summary>
	/// Picks the narrowest save for one property. Any of the scalar types, for example PRO_GOLD,
	/// rewrites every value SaveBaseData covers, not just that one. Types not listed fall to the
	/// default branch and run the full SaveData. GlobalFunc.SaveData runs after every branch.
	/// </summary>
	public void saveDataByType(GlobalDef.UserPro proType)
	{
		switch (proType)
		{
		case GlobalDef.UserPro.PRO_HASDATA:
		case GlobalDef.UserPro.PRO_GOLD:
		case GlobalDef.UserPro.PRO_DIAMOND:
		case GlobalDef.UserPro.PRO_LEVEL:
		case GlobalDef.UserPro.PRO_EXP:
		case GlobalDef.UserPro.PRO_VIPLEVEL:
		case GlobalDef.UserPro.PRO_VIPEXP:
		case GlobalDef.UserPro.PRO_GUID:
		case GlobalDef.UserPro.PRO_TOKEN:
		case GlobalDef.UserPro.PRO_USERNAME:
		case GlobalDef.UserPro.PRO_PASSWORD:
			SaveBaseData();
			break;
		case GlobalDef.UserPro.PRO_TRAINSKILL_LEVEL:
			saveTrainSkill();
			break;
		case GlobalDef.UserPro.PRO_MAINHERO:
			MonoInstancePool.getInstance<HeroManager>(true, null).saveMainHero();
			break;
		case GlobalDef.UserPro.PRO_GENERAL:
			MonoInstancePool.getInstance<HeroManager>(true, null).saveGeneralHero();
			break;
		// The bag numbers match those SaveData and readData use: 3 medicine, 0 normal, 1
		// equipment, 2 material.
		case GlobalDef.UserPro.PRO_MEDICINE_BAG:
			MonoInstancePool.getInstance<BagManager>(true, null).saveByType(3);
			break;
		case GlobalDef.UserPro.PRO_NORMAL_BAG:
			MonoInstancePool.getInstance<BagManager>(true, null).saveByType(0);
			break;
		case GlobalDef.UserPro.PRO_EQUIPMENT_BAG:
			MonoInstancePool.getInstance<BagManager>(true, null).saveByType(1);
			break;
		case GlobalDef.UserPro.PRO_MATERIAL_BAG:
			MonoInstancePool.getInstance<BagManager>(true, null).saveByType(2);
			break;
		// All lottery timing and count properties share one save, so changing any one rewrites the
		// whole lottery set.
		case GlobalDef.UserPro.PRO_NORMALCARD_TIME:
		case GlobalDef.UserPro.PRO_SPECIALCARD_TIME:
		case GlobalDef.UserPro.PRO_ONEFREE_USED_COUNT:
		case GlobalDef.UserPro.PRO_ONEFREE_TIMESTAMP:
		case GlobalDef.UserPro.PRO_ONEFREE_TIME:
		case GlobalDef.UserPro.PRO_LOTTERY_DAILY_COUNT:
			UserData.instance.SaveLotteryData();
			break;
		case GlobalDef.UserPro.PRO_CURFIGHT_USEGENERAL:
			{
				// Written directly under the same key SaveData uses, so a full save and this
				// branch store the same value.
				int curGeneralIdx = HeroManager.instance.curGeneralIdx;
				PlayerPrefsX.SetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_CURFIGHT_USEGENERAL], curGeneralIdx);
				break;
			}
		case GlobalDef.UserPro.PRO_HAS_NEW_GENERAL:
			{
				int value = (!HeroManager.instance.bHasNewGeneral) ? 0 : 1;
				PlayerPrefsX.SetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_HAS_NEW_GENERAL], value);
				break;
			}
		case GlobalDef.UserPro.PRO_TASK_DATAS:
			MonoInstancePool.getInstance<UserData>(true, null).m_dailyTaskMng.saveData();
			break;
		case GlobalDef.UserPro.PRO_EXPEDITIONTASK:
			FortressTaskManager.instance.SaveData();
			break;
		case GlobalDef.UserPro.PRO_ENDLESS_HIGHSCORE:
		case GlobalDef.UserPro.PRO_ENDLESS_MONSTERKILLS:
		case GlobalDef.UserPro.PRO_ENDLESS_BOSSKILLS:
		case GlobalDef.UserPro.PRO_ENDLESS_COSTTIME:
		case GlobalDef.UserPro.PRO_ENDLESS_COUNT:
			EndLessManager.instance.saveData();
			break;
		case GlobalDef.UserPro.PRO_ALL_SKILL_DATA:
		case GlobalDef.UserPro.PRO_CUR_USE_SKILL_DATA:
			HeroSkillDataSource.instance.SaveData();
			break;
		case GlobalDef.UserPro.PRO_FIRST_PAY:
			// Raw indices 68 and 56 are read back by readData into isFirstPay and
			// IsFirstChargeForDiamondDoubleAward, so the indices must match on both sides.
			PlayerPrefsX.SetInt(UserDataDef.UserProName[68], ShopManager.instance.isFirstPay);
			break;
		case GlobalDef.UserPro.PRO_SHOP_FIRST_CHARGE_FOR_DIAMOND_DOUBLE_AWARD:
			PlayerPrefsX.SetBool(UserDataDef.UserProName[56], ShopManager.instance.IsFirstChargeForDiamondDoubleAward);
			break;
		case GlobalDef.UserPro.PRO_SHOP_FIRST_CHARGE:
			FirstChargeGiftManager.instance.SaveData();
			break;
		default:
			SaveData();
			break;
		}
		GlobalFunc.SaveData();
	}

	/// <summary>
	/// True only when the PRO_HASDATA marker key exists. Other keys alone do not count as a record.
	/// </summary>
	public bool HasData()
	{
		return this.hasKey(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_HASDATA]);
	}

	/// <summary>
	/// Loads the stored record into UserData and the managers. bLoadRecordSuccess is false
	/// throughout and is set true only at the end of either path. With no marker and isFore false,
	/// it initializes defaults instead; with isFore true, it takes the load path even without a
	/// marker.
	/// </summary>
	public void readData(bool isFore = false)
	{
		GlobalData.bLoadRecordSuccess = false;
		UserData instance = MonoInstancePool.getInstance<UserData>(true, null);
		bool flag = !this.HasData();

		// Fresh start: defaults are set, the channel's sound rule is applied, and then SaveData
		// writes a full record with the marker, so the next call reads that record instead.
		if (flag && !isFore)
		{
			this.setInitData();
			// For the channel where IsCM is true, on the Menu scene (current or previous) both
			// volumes follow AndroidScript.MusicEnabled: 0 when it is disabled, 1 otherwise.
			if (ChannelMgr.GetInstance().IsCM())
			{
				if (string.Compare(instance.previousSceneName, "Menu") == 0 || string.Compare(Application.loadedLevelName, "Menu") == 0)
				{
					if (!AndroidScript.instance.MusicEnabled())
					{
						instance.setMusicVolume(0f);
						instance.setBackGroundMusicVolume(0f);
					}
					else
					{
						instance.setMusicVolume(1f);
						instance.setBackGroundMusicVolume(1f);
					}
				}
			}
			GlobalData.bLoadRecordSuccess = true;
			ArcadeManager.instance.LoadLocalData();
			LieutCardManager.instance.LoadData();

            SaveData();
			return;
		}
		
		DataStatistics.instance.ReadLocalData();

		// Each scalar is read only when its key exists, so a missing key keeps whatever UserData
		// already holds instead of a getter default.
		if (this.hasKey(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_GOLD]))
		{
			instance.gold = PlayerPrefsX.GetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_GOLD]);
		}
		if (this.hasKey(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_DIAMOND]))
		{
			instance.diamond = PlayerPrefsX.GetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_DIAMOND]);
		}
		if (this.hasKey(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_PVP_MONEY]))
		{
			instance.pvp_money = PlayerPrefsX.GetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_PVP_MONEY]);
		}
		if (this.hasKey(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_JIEJI_MONEY]))
		{
			instance.jieji_money = PlayerPrefsX.GetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_JIEJI_MONEY]);
		}
		// Stamina is the one scalar with an explicit fallback: with no stored value,
		// ResetStamina(false) sets it.
		if (this.hasKey(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_STAMINA]))
		{
			instance.stamina = PlayerPrefsX.GetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_STAMINA]);
		}
		else
		{
			instance.ResetStamina(false);
		}
		instance.ReadClearLevel();
		if (this.hasKey(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_JIEJI_FREE]))
		{
			instance.jieji_isfree = PlayerPrefsX.GetBool(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_JIEJI_FREE]);
		}
		instance.InitDailyDiamondDrop();
		if (PVPRankData._instance != null)
		{
			PVPRankData._instance.ReadData();
		}
		if (this.hasKey(UserDataDef.UserProName[5]))
		{
			instance.vipLevel = PlayerPrefsX.GetInt(UserDataDef.UserProName[5]);
		}
		if (this.hasKey(UserDataDef.UserProName[6]))
		{
			instance.vipExp = PlayerPrefsX.GetInt(UserDataDef.UserProName[6]);
		}
		if (this.hasKey(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_TOKEN]))
		{
			instance.token = PlayerPrefsX.GetString(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_TOKEN], string.Empty);
		}
		if (this.hasKey(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_GUID]))
		{
			// Convert.ToInt64 throws a FormatException if the stored string is not a valid
			// integer. Values written by SaveBaseData come from guid.ToString().
			instance.guid = Convert.ToInt64(PlayerPrefsX.GetString(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_GUID], string.Empty));
		}
		if (this.hasKey(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_USERNAME]))
		{
			instance.userName = PlayerPrefsX.GetString(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_USERNAME], string.Empty);
		}
		if (this.hasKey(UserDataDef.UserProName[77]))
		{
			instance.buyGoldEquip_1 = PlayerPrefsX.GetInt(UserDataDef.UserProName[77]);
		}
		if (this.hasKey(UserDataDef.UserProName[78]))
		{
			instance.buyGoldEquip_2 = PlayerPrefsX.GetInt(UserDataDef.UserProName[78]);
		}
		if (this.hasKey(UserDataDef.UserProName[79]))
		{
			instance.tryGoldEquip_1 = PlayerPrefsX.GetInt(UserDataDef.UserProName[79]);
		}
		if (this.hasKey(UserDataDef.UserProName[80]))
		{
			instance.functionClose = PlayerPrefsX.GetInt(UserDataDef.UserProName[80]);
		}
		if (this.hasKey(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_FUNC_USE]))
		{
			instance.functionUse = PlayerPrefsX.GetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_FUNC_USE]);
		}
		// The email is fetched without a check so it can be logged, but it is assigned to UserData
		// only when its key exists.
		string str = PlayerPrefsX.GetString(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_EMAIL], string.Empty);

		Debug.Log("read email:" + str + " guid:" + instance.guid);
		if (this.hasKey(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_EMAIL]))
		{
			instance.email = str;
		}
		if (this.hasKey(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_PASSWORD]))
		{
			instance.passWord = PlayerPrefsX.GetString(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_PASSWORD], string.Empty);
		}
		instance.ReadLotteryData();
		instance.ReadMedicineData();
		HeroSkillDataSource.instance.LoadData();
		
		LieutCardManager.instance.LoadData();
		
		//读取英雄数据
		if (this.hasKey(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_MAINHERO]) )
		{
			// The main hero's second array is optional and stays null when its key is missing. If
			// HeroManager has no main hero yet, one is built from the stored template ID and
			// registered before the local data is applied.
			int[] arr = PlayerPrefsX.GetIntArray(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_MAINHERO]);
			LocalHeroData localHeroData = new LocalHeroData();
			int[] arr2 = null;
			if (hasKey(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_MAINHERO_EQUIPMENT_MOREDATA]))
			{
				arr2 = PlayerPrefsX.GetIntArray(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_MAINHERO_EQUIPMENT_MOREDATA]);
			}
			localHeroData.parseArrData(arr, arr2);
			HeroData heroData = MonoInstancePool.getInstance<HeroManager>(true, null).getMainHero();
			if (heroData == null)
			{
				heroData = new HeroData();
				heroData.bIsGeneral = false;
				heroData.parseData(localHeroData.templateID);

				MonoInstancePool.getInstance<HeroManager>(true, null).setMainHero(heroData);
			}
			heroData.parseHeroLocalData(localHeroData);
		}

		if (PlayerPrefsX.hasKey(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_HAS_NEW_GENERAL]))
		{
			HeroManager.instance.bHasNewGeneral = PlayerPrefsX.GetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_HAS_NEW_GENERAL]) == 1;
		}

		// Unlike the fields above, the current general index is read without a presence check.
		MonoInstancePool.getInstance<HeroManager>(true, null).curGeneralIdx = PlayerPrefsX.GetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_CURFIGHT_USEGENERAL]);
		
		//读取副英雄数据
		int keyIdx = 0;
		// keyIdx walks the stored suffixes, while generalIdx counts only heroes newly added. This
		// keeps the indices passed to addHero contiguous even when some stored entries merge into
		// existing heroes.
		int generalIdx = 0;
		// HeroManager is cleared only when at least one general entry (suffix 0) is stored. With
		// none, the current heroes are left as they are.
		if (PlayerPrefsX.hasKey(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_GENERAL] + keyIdx))
		{
			MonoInstancePool.getInstance<HeroManager>(true, null).clear();
		}
		while (true)
		{
			string key = UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_GENERAL] + keyIdx;
			keyIdx++;
			if (!PlayerPrefsX.hasKey(key))
			{
				break;
			}
			LocalGeneralData localGeneralData = new LocalGeneralData();
			localGeneralData.parseArrData(PlayerPrefsX.GetIntArray(key));

            HeroData existing = HeroManager.instance.getHeroByGuid(localGeneralData.guid);

			if (existing != null)
			{
				// A stored entry whose guid matches a known hero replaces it only if it is further
				// along: higher level, or same level with more exp. For example, stored level 10
				// exp 50 against existing level 10 exp 30 replaces it; stored level 9 does not.
				if (localGeneralData.level > existing.level || (localGeneralData.level == existing.level && localGeneralData.exp > existing.exp))
				{
					existing.parseGeneralLocalData(localGeneralData);
					// After replacing a hero's data, its equipmentId is re-equipped as a fresh
					// item whose other LocalEquipData fields are zero.
					EquipmentItem item = new EquipmentItem(new LocalEquipData(existing.equipmentId, 0, 0, 0));
					existing.equipmentList.SwitchItem(item, true);
				}
				continue;
			}

			HeroData general = new HeroData();
			// New generals are typed as attendants and filled from their template first. Local
			// data then overrides the template values, and only after that is the equipment item
			// built from the resulting equipmentId.
			general.cha_type = enCharacterType.CHAR_TYPE_ATTENDANT;
			general.parseData(localGeneralData.templateID);
			general.parseGeneralLocalData(localGeneralData);

			EquipmentItem generalEquip = new EquipmentItem(new LocalEquipData(general.equipmentId, 0, 0, 0));
			general.equipmentList.SwitchItem(generalEquip, true);
			MonoInstancePool.getInstance<HeroManager>(true, null).addHero(generalIdx, general);

			generalIdx++;
		}
		FortressTaskManager.instance.ReadData();
		// Raw indices 49, 68 and 56 feed the shop fields. They must match the indices used when
		// these values are written.
		if (PlayerPrefsX.hasKey(UserDataDef.UserProName[49]))
		{
			ShopManager.instance.GiftBagLeft = PlayerPrefsX.GetInt(UserDataDef.UserProName[49]);
		}
		if (PlayerPrefsX.hasKey(UserDataDef.UserProName[68]))
		{
			ShopManager.instance.isFirstPay = PlayerPrefsX.GetInt(UserDataDef.UserProName[68]);
		}
		if (PlayerPrefsX.hasKey(UserDataDef.UserProName[56]))
		{
			ShopManager.instance.IsFirstChargeForDiamondDoubleAward = PlayerPrefsX.GetBool(UserDataDef.UserProName[56]);
		}
		FirstChargeGiftManager.instance.ReadData();
		if (this.hasKey(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_TRAINSKILL_LEVEL]))
		{
			// The train-skill array is read with GetIntArrayObs, not GetIntArray, although
			// SaveBaseData writes it with SetIntArray.
			instance.TrainSkillLevel = PlayerPrefsX.GetIntArrayObs(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_TRAINSKILL_LEVEL]);
		}
		// Same bag numbering as SaveData. The equipment bag is parsed as type 1, with its optional
		// second array passed as null when absent.
		BagStruct bagByType = MonoInstancePool.getInstance<BagManager>(true, null).getBagByType(3);
		BagStruct bagByType2 = MonoInstancePool.getInstance<BagManager>(true, null).getBagByType(0);
		EquipmentBag equipmentBag = MonoInstancePool.getInstance<BagManager>(true, null).getEquipmentBag();
		BagStruct bagByType3 = MonoInstancePool.getInstance<BagManager>(true, null).getBagByType(2);
		if (this.hasKey(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_MEDICINE_BAG]))
		{
			bagByType.parseArrData(PlayerPrefsX.GetIntArray(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_MEDICINE_BAG]), 3);
		}
		if (this.hasKey(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_NORMAL_BAG]))
		{
			bagByType2.parseArrData(PlayerPrefsX.GetIntArray(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_NORMAL_BAG]), 0);
		}
		if (this.hasKey(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_EQUIPMENT_BAG]))
		{
			int[] equipArr = PlayerPrefsX.GetIntArray(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_EQUIPMENT_BAG]);
			int[] equipMoreArr = null;
			if (this.hasKey(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_EQUIPMENT_MOREDATA]))
			{
				equipMoreArr = PlayerPrefsX.GetIntArray(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_EQUIPMENT_MOREDATA]);
			}
			equipmentBag.parseArrData(equipArr, 1, equipMoreArr);
		}
		if (this.hasKey(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_MATERIAL_BAG]))
		{
			bagByType3.parseArrData(PlayerPrefsX.GetIntArray(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_MATERIAL_BAG]), 2);
		}
		// These managers run InitData before their readData calls further down, so loaded values
		// are applied on top of initialized state.
		EquipmentSetManager.instance.InitData();
		EquipmentExtractionManager.instance.InitData();
		DailyTaskDataManager.instance.InitData();
		PVPShopManager.instance.InitData();
		UserData.instance.LoadDailyTimeStamp();
		DailyTaskDataManager.instance.readData();
		UserData.instance.m_achieveMng.readData();
		UserData.instance.m_dungeonMng.readData();

		ShopManager.instance.readData();
		FashionManager.instance.readData();
		PVPShopManager.instance.readData();
		EquipmentSetManager.instance.readData();
		ArcadeManager.instance.LoadLocalData();
		EndLessManager.instance.readData();

		CornucopiaGiftBagModel.instance.ReadData();
		Daily6GiftBagModel.instance.ReadData();

		// A stored sound volume leads to setDefaultVolume; without one, both volumes are set to
		// full (1).
		if (this.hasKey(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_SOUND_VOLOME]))
		{
			instance.setDefaultVolume();
		}
		else
		{
			instance.setMusicVolume(1f);
			instance.setBackGroundMusicVolume(1f);
		}
		// The switches default to on and are overridden only by keys that exist, so a record
		// without them loads with all three on.
		instance.soundSwitch = true;
		instance.backgroundSoundSwitch = true;
		instance.screenQualitylSwitch = true;
		if (this.hasKey(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_SOUND_SWITCH]))
		{
			instance.soundSwitch = PlayerPrefsX.GetBool(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_SOUND_SWITCH]);
		}
		if (this.hasKey(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_BACKGROUND_SOUND_SWITCH]))
		{
			instance.backgroundSoundSwitch = PlayerPrefsX.GetBool(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_BACKGROUND_SOUND_SWITCH]);
		}
		if (this.hasKey(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_SCREEN_QUALITY_SWITCH]))
		{
			instance.screenQualitylSwitch = PlayerPrefsX.GetBool(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_SCREEN_QUALITY_SWITCH]);
		}
		// The same channel sound rule as the fresh path. It runs after the stored settings, so on
		// the Menu scene it overrides the loaded volumes.
		if (ChannelMgr.GetInstance().IsCM())
		{
			if (string.Compare(instance.previousSceneName, "Menu") == 0 || string.Compare(Application.loadedLevelName, "Menu") == 0)
			{
				if (!AndroidScript.instance.MusicEnabled())
				{
					instance.setMusicVolume(0f);
					instance.setBackGroundMusicVolume(0f);
				}
				else
				{
					instance.setMusicVolume(1f);
					instance.setBackGroundMusicVolume(1f);
				}
			}
		}
		MonoInstancePool.getInstance<GuideLocalData>(true, null).readData();
		AchievementDataManager.instance.LoadAllData();
		UDStatistics.instance.LoadData();
		HeadSetting.instance.ReadData();
		GiftBagDataManager.instance.ReadLevelGift();
		ActivityDataManager.getInstance().ReadData();
		PlunderDataManager.instance.ReadData();
		AdsManager.instance.ReadData();
		// The success flag is set after every reader above has run. An exception before this point
		// leaves it false.
		GlobalData.bLoadRecordSuccess = true;
		instance.addVipExp(0);

		// Flushes PlayerPrefsX once all reads are done.
		PlayerPrefsX.Save();
	}

	/// <summary>
	/// Resets skills, user data, heroes, bags, statistics and the listed managers to their initial
	/// state. Here only readData's fresh path calls it, and that path then writes the result with
	/// SaveData.
	/// </summary>
	public void setInitData()
	{
		HeroSkillDataSource.instance.LoadInitData();
		UserData.instance.initData();
		HeroManager.instance.initData();
		BagManager.instance.initData();
		DataStatistics.instance.InitData();
		EquipmentSetManager.instance.InitData();
		EquipmentExtractionManager.instance.InitData();
		DailyTaskDataManager.instance.InitData();
		PVPShopManager.instance.InitData();
		UserData.instance.LoadDailyTimeStamp();
		GiftBagDataManager.instance.ReadLevelGift();
		HeadSetting.instance.InitData();
	}

	/// <summary>
	/// Thin wrapper that readData uses for most presence checks.
	/// </summary>
	public bool hasKey(string key)
	{
		bool flag = PlayerPrefsX.hasKey(key);
		return flag;
	}

	/// <summary>
	/// Logs stored values for debugging by walking UserProName indices from 1. In each line the
	/// name is read before num++ runs, so name and value come from the same index. Indices 1 to 6
	/// are logged as ints, 7 to 10 as strings and 11 as an int array.
	/// </summary>
	public void outPut()
	{
		Debug.Log("-----------------------------------------");
		int num = 1;
		Debug.Log(UserDataDef.UserProName[num] + "  " + PlayerPrefsX.GetInt(UserDataDef.UserProName[num++]));
		Debug.Log(UserDataDef.UserProName[num] + "  " + PlayerPrefsX.GetInt(UserDataDef.UserProName[num++]));
		Debug.Log(UserDataDef.UserProName[num] + "  " + PlayerPrefsX.GetInt(UserDataDef.UserProName[num++]));
		Debug.Log(UserDataDef.UserProName[num] + "  " + PlayerPrefsX.GetInt(UserDataDef.UserProName[num++]));
		Debug.Log(UserDataDef.UserProName[num] + "  " + PlayerPrefsX.GetInt(UserDataDef.UserProName[num++]));
		Debug.Log(UserDataDef.UserProName[num] + "  " + PlayerPrefsX.GetInt(UserDataDef.UserProName[num++]));
		Debug.Log(UserDataDef.UserProName[num] + "  " + PlayerPrefsX.GetString(UserDataDef.UserProName[num++], string.Empty));
		Debug.Log(UserDataDef.UserProName[num] + "  " + PlayerPrefsX.GetString(UserDataDef.UserProName[num++], string.Empty));
		Debug.Log(UserDataDef.UserProName[num] + "  " + PlayerPrefsX.GetString(UserDataDef.UserProName[num++], string.Empty));
		Debug.Log(UserDataDef.UserProName[num] + "  " + PlayerPrefsX.GetString(UserDataDef.UserProName[num++], string.Empty));
		Debug.Log(UserDataDef.UserProName[num] + "  " + this.getArrStr(PlayerPrefsX.GetIntArray(UserDataDef.UserProName[num++])));
		int num2 = 0;
		// Logs each stored general by walking suffixes from 0 until the first missing key, the
		// same way readData walks them.
		while (true)
		{
			string key = UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_GENERAL] + num2;
			if (!PlayerPrefsX.hasKey(key))
			{
				break;
			}
			Debug.Log(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_GENERAL] + "  " + this.getArrStr(PlayerPrefsX.GetIntArray(key)));
			num2++;
		}
		// Skips index 12, so the lines that follow log indices 13 through 20.
		num++;
		Debug.Log(UserDataDef.UserProName[num] + "  " + this.getArrStr(PlayerPrefsX.GetIntArray(UserDataDef.UserProName[num++])));
		Debug.Log(UserDataDef.UserProName[num] + "  " + this.getArrStr(PlayerPrefsX.GetIntArray(UserDataDef.UserProName[num++])));
		Debug.Log(UserDataDef.UserProName[num] + "  " + this.getArrStr(PlayerPrefsX.GetIntArray(UserDataDef.UserProName[num++])));
		Debug.Log(UserDataDef.UserProName[num] + "  " + this.getArrStr(PlayerPrefsX.GetIntArray(UserDataDef.UserProName[num++])));
		Debug.Log(UserDataDef.UserProName[num] + "  " + this.getArrStr(PlayerPrefsX.GetIntArray(UserDataDef.UserProName[num++])));
		Debug.Log(UserDataDef.UserProName[num] + "  " + PlayerPrefsX.GetInt(UserDataDef.UserProName[num++]));
		Debug.Log(UserDataDef.UserProName[num] + "  " + PlayerPrefsX.GetInt(UserDataDef.UserProName[num++]));
		Debug.Log(UserDataDef.UserProName[num] + "  " + PlayerPrefsX.GetString(UserDataDef.UserProName[num++], string.Empty));
		Debug.Log("-----------------------------------------");
	}

	/// <summary>
	/// Joins the array with a "|" after every element, so {1, 2} gives "1|2|" and an empty array
	/// gives an empty string. A null array throws when Length is read.
	/// </summary>
	private string getArrStr(int[] arr)
	{
		string text = string.Empty;
		for (int i = 0; i < arr.Length; i++)
		{
			text = text + arr[i] + "|";
		}
		return text;
	}
}
