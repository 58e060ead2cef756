/*
 * Debug panel whose public methods are button handlers that edit player state directly:
 * currencies, heroes, items, dungeons, VIP level, combat flags and test modes. Most handlers end
 * with `saveData`, which calls `LocalData.SaveData`; a few save through narrower calls or not at
 * all. Ids and levels come from the `UIInput` fields through `int.Parse`. `Start` syncs the
 * remote-log label and the channel field, and `OnEnable` refreshes the price-mode label. The
 * remote-log and price-min buttons flip a `GlobalData` flag and then redraw their label from it.
 */
using UnityEngine;

public class GM : MonoBehaviour {
	public UIInput generalID = null;
	public UIInput itemID = null;
	public UIInput endlessLevel = null;
    public UIInput channelID = null;

    /// <summary>
    /// Local mirror of the hit-log state, starting false. It is flipped and passed to
    /// `LevelGM.SetLog` on each press.
    /// </summary>
    bool isLogByPlayerHit = false;
    // Use this for initialization
    void Start() {
        UpdateRemoteLog();

        // Filled with the current channel id so `BtnChangeChannel` applies whatever the user edits
        // it to.
        channelID.value = ChannelMgr.GetInstance().getChannelId();
    }

    void OnEnable()
    {
        // Runs each time the panel is re-enabled, so the label follows `GlobalData.bUsePriceMin`.
        UpdateProductPriceMin();
    }

    public void addMoney()
    {
        UserData.instance.addMoney(GlobalDef.MoneyType.MONEY_GOLD, 500000000, UDStatistics.DataKey.GoldByOther, false);
        saveData();
    }

    public void addDiamond()
    {
        UserData.instance.addMoney(GlobalDef.MoneyType.MONEY_DIAMOND, 5000, UDStatistics.DataKey.GemByOther, false);
        saveData();
    }

    public void clearData()
    {
        PlayerPrefsX.DeleteAll();

        saveData();
    }

    public void saveData()
    {
        LocalData.instance().SaveData();
    }

    public void addGeneral()
    {
		// `int.Parse` throws a `FormatException` on an empty or non-numeric field. Ids of zero or
		// below are ignored.
		int id = int.Parse (generalID.value);
		if (id > 0) {
			HeroManager.instance.DrawOneGeneral (id);

			HeroManager.instance.saveGeneralHero ();

			saveData ();
		}
    }

    public void LevelUp()
    {
        HeroData mainHero = HeroManager.instance.getMainHero();

        // Raises the main hero by exactly one level. The function check, hero save and full save
        // follow in that order.
        mainHero.LevelUp(mainHero.level + 1);

        MainMenuManager.instance.checkFunction();
        HeroManager.instance.saveMainHero();

        saveData();
    }

    public void ClearDiamond()
    {
        // Subtracts the whole current balance. Example: 120 diamonds gives `subMoney(120)`,
        // leaving 0.
        int money = UserData.instance.getMoney((int)GlobalDef.MoneyType.MONEY_DIAMOND);

        UserData.instance.subMoney(GlobalDef.MoneyType.MONEY_DIAMOND, money);

        saveData();
    }

    public void ClearGold()
    {
        int money = UserData.instance.getMoney((int)GlobalDef.MoneyType.MONEY_GOLD);

        UserData.instance.subMoney(GlobalDef.MoneyType.MONEY_GOLD, money);

        saveData();
    }

    public void UnlockAllMission()
    {
        GuideLocalData.instance.closeGuide = true;
        GuideLocalData.instance.closeAllGuide();

        DungeonDataManager manager = DungeonDataManager.instance;

        manager.UnlockAllDungeon();

        saveData();
    }

    public void LockAllMission()
    {
        DungeonDataManager manager = DungeonDataManager.instance;

        manager.LockAllDungeon();
    }

    public void UnlockNextMission()
    {
        DungeonDataManager manager = DungeonDataManager.instance;

        // Gives the dungeon at `lastDungeonID` random stars and unlocks it. It is then marked
        // dirty before the save.
        manager.SetRandomStar(manager.lastDungeonID);
        manager.UnlockDungeon(manager.lastDungeonID);

        manager.isDirty = true;

        saveData();
    }

    public void MaxHealth()
    {
        if (ObjectManager.myPlayer != null)
        {
            // `MaxHealth` turns damage off; `SetToNormal` turns it back on. Both do nothing when
            // there is no player.
            ObjectManager.myPlayer.EnableHurt = false;
            saveData();
        }
    }

    public void MaxDamage()
    {
        {
            // `MaxDamage` and `ResetDamage` switch `GMAttackOn` on and off.
            ObjectManager.myPlayer.GMAttackOn = true;
            saveData();
        }
    }

    public void ResetDamage()
    {
        {
            ObjectManager.myPlayer.GMAttackOn = false;
            saveData();
        }
    }

    public void SetToNormal()
    {
        if (ObjectManager.myPlayer != null)
        {
            ObjectManager.myPlayer.EnableHurt = true;
            saveData();
        }
    }
    
    public void AddForgeItem()
    {
        // Adds one each of templates 510001 to 510005 to the material bag, five items in total.
        for (int i = 0; i < 5;++i )
        {
            EquipMatItem item = new EquipMatItem();
            item.templateID = 510001 + i;
            item.addNum(1);
            BagManager.instance.getMaterialBag().addItem(item, UDStatistics.DataKey.ItemByOther);
        }
        saveData();
	}

    #region cheat
	public void AddItemById()
	{
		int itemId = int.Parse (itemID.value);
        // Ranges are tested from the highest threshold down. Example: 550005 fails the 650001 test
        // and passes the 550001 test, so it becomes a potion. Ids below 510001 add nothing, but
        // `saveData` still runs.
        if (itemId >= 650001)
        {
            // Equipment is added only if `HasItem` accepts the id; after adding, only the
            // equipment bag type is saved.
            if (EquipmentItem.HasItem(itemId))
            {
                EquipmentItem equip = new EquipmentItem(new LocalEquipData(itemId, 0, 0, 0));
                if (equip == null)
                    return;

                BagManager.instance.getEquipmentBag().AddItem(equip);
                BagManager.instance.saveByType((int)GlobalDef.GoodsType.GT_EQUIP);
            }
        }
        else if (itemId >= 550001)
        {
            PotionItem item = new PotionItem(itemId, 1);
            if (item == null) return;

            // The potion is created with a count of 1, given 100 more, and has its template set
            // and data read before it goes into the bag.
            item.addNum(100);
            item.templateID = itemId;

            item.readData();

            BagManager.instance.getPotionBag().addItem(item, UDStatistics.DataKey.ItemByOther);
            BagManager.instance.saveByType((int)GlobalDef.GoodsType.GT_POTION);
        }
        else if (itemId >= 510001)
        {
            EquipMatItem item = new EquipMatItem(itemId, 1);

            if (item == null) return;
            BagManager.instance.getMaterialBag().addItem(item, UDStatistics.DataKey.ItemByOther);

            BagManager.instance.saveByType((int)GlobalDef.GoodsType.GT_MATERIAL);
        }

        saveData();
    }

	public void KillSelf()
	{
		if (ObjectManager.myPlayer != null)
		{
            // Re-enables damage, which `MaxHealth` turns off, before the 100000 hit is applied.
            ObjectManager.myPlayer.EnableHurt = true;
            ObjectManager.myPlayer.OnHit(100000, GlobalDef.enHitType.HIT_TYPE_NONE, null, false);
		}

		saveData ();
	}

	public void KillGenral()
	{
		if (ObjectManager.myGeneral != null)
		{
            ObjectManager.myGeneral.OnHit(100000, GlobalDef.enHitType.HIT_TYPE_NONE, null, false);
		}

		saveData ();
	}

    public void RemoveUnusedGenerals()
    {
        HeroManager.instance.RemoveUnusedGeneral();
    }

    public void RemoveAllFashion()
    {
        FashionManager.instance.GMRemoveAllFashion();
    }

    public void ResetEndlessCount()
    {
        EndLessManager.instance.ResetCount();

        saveData();
    }

    public void SetEndlessLevel()
    {
        // Levels of zero or below are ignored; a non-numeric field makes `int.Parse` throw.
        int level = int.Parse(endlessLevel.value);
        if (level <= 0) return;

        EndLessCtrl.GoToStep((level));
        saveData();
    }

    public void MaxCombo()
    {
        // The combo is added only if a `ComboCtrl` exists, but the save runs either way.
        if (ComboCtrl.instance != null)
            ComboCtrl.instance.AddCombo(9999999);

        saveData();
    }

    public void UpdateGeneralLevel()
    {
        HeroData data = HeroManager.instance.getGeneralHero();
        Debug.Log("1");
        if (data != null)
        {
            Debug.Log("2");
            // Raises the current general by one level when one exists.
            data.LevelUp(data.level + 1);
        }
            

        saveData();
    }

    public void AddGeneralExp_1()
    {
        HeroData data = HeroManager.instance.getGeneralHero();
        // These two experience buttons do not call `saveData`.
        if (data != null)
            data.AddExp(1000);
    }

    public void AddGeneralExp_2()
    {
        HeroData data = HeroManager.instance.getGeneralHero();
        if (data != null)
            data.AddExp(10000);
    }

    public void TestFortressTask()
    {
        FortressTaskManager.instance.TestOn = true;
        FortressTaskManager.instance.SetTest();

        saveData();
    }

    public void CloseFortressTest()
    {
        FortressTaskManager.instance.TestOn = false;
        Debug.Log("GM CLOSE TEST");
        saveData();
    }

    public void VipLevelUp()
    {
        // VIP stops at 8. Example: at 7 the level becomes 8 and `vipExp` is set to the table's
        // "exp" value for 8, then `addVipExp(0)` runs. At 8 nothing changes, but `UpdateGotList`
        // still runs.
        if (UserData.instance.vipLevel < 8)
        {
            UserData.instance.vipLevel++;
            UserData.instance.vipExp = VipDataManager.staticData.getInt(UserData.instance.vipLevel, "exp");
            UserData.instance.addVipExp(0);

            saveData();
        }

		HeadSetting.instance.UpdateGotList ();
    }

    public void CreateAllDailyTasks()
    {
        DailyTaskDataManager.instance.CreateAllTasks();

        saveData();
    }
    #endregion

    #region Pay Debug

    public void OpenPayDebug()
    {
        // Opening pay debug also clears `isPaying`; closing it leaves `isPaying` as it is.
        ShopManager.instance.PayDebug = true;
        ShopManager.instance.isPaying = false;
    }

    public void ClosePayDebug()
    {
        ShopManager.instance.PayDebug = false;
    }

    #endregion

    // ==================== 关卡测试 ==========================
    public void BtnGameWin()
    {
        // Ends the level as a win with 0.0f, or as a loss with 0.5f in `BtnGameLose`, then hides
        // this panel.
        GameCtrl.instance.GameWin(0.0f);
        SafeGameObject.SetActiveSafe(gameObject, false);
    }

    public void BtnGameLose()
    {
        GameCtrl.instance.GameLose(0.5f);
        SafeGameObject.SetActiveSafe(gameObject, false);
    }

    public void BtnSetPlayerHitLog()
    {
        isLogByPlayerHit = !isLogByPlayerHit;
        LevelGM.SetLog(isLogByPlayerHit);
    }

    public void BtnClearPlayerHit()
    {
        LevelGM.ClearLog();
    }

    public void BtnChangeChannel()
    {
        ChannelMgr.GetInstance().setChannelId(channelID.value);
    }

    public void BtnAddPvpMoney()
    {
        UserData.instance.addMoney(GlobalDef.MoneyType.MONEY_TYPE_PVPMONEY, 5000, UDStatistics.DataKey.UserFight, false);
    }

    public void BtnClearPvpMoney()
    {
        int money = UserData.instance.getMoney((int)GlobalDef.MoneyType.MONEY_TYPE_PVPMONEY);

        UserData.instance.subMoney(GlobalDef.MoneyType.MONEY_TYPE_PVPMONEY, money);
    }

    void UpgradeEquip(GlobalDef.EquipmentTpye tp)
    {
        // Looks up the main hero's equipment in the given slot; an empty slot is skipped. The 01
        // to 06 buttons map to weapon, body, leg, hand, boot and jewelry.
        EquipmentItem cur_equip = HeroManager.instance.getMainHero().equipmentList.GetItemByType(tp);
        if (cur_equip != null)
        {
            cur_equip.TestAddLevel();
        }
    }

    void AddStepLevel(GlobalDef.EquipmentTpye tp)
    {
		EquipmentItem cur_equip = HeroManager.instance.getMainHero().equipmentList.GetItemByType(tp);
		if (cur_equip != null)
		{
			cur_equip.TestAddStepLevel();
		}
    }

    public void BtnUpgradeEquip01()
    {
        UpgradeEquip(GlobalDef.EquipmentTpye.E_WEAPON);
    }

    public void BtnUpgradeEquip02()
    {
        UpgradeEquip(GlobalDef.EquipmentTpye.E_BODY);
    }

    public void BtnUpgradeEquip03()
    {
        UpgradeEquip(GlobalDef.EquipmentTpye.E_LEG);
    }

    public void BtnUpgradeEquip04()
    {
        UpgradeEquip(GlobalDef.EquipmentTpye.E_HAND);
    }

    public void BtnUpgradeEquip05()
    {
        UpgradeEquip(GlobalDef.EquipmentTpye.E_BOOT);    
    }

    public void BtnUpgradeEquip06()
    {
        UpgradeEquip(GlobalDef.EquipmentTpye.E_JEWELRY);    
    }

    public void BtnAddStepLevel01()
    {
        AddStepLevel(GlobalDef.EquipmentTpye.E_WEAPON);
    }

    public void BtnAddStepLevel02()
    {
        AddStepLevel(GlobalDef.EquipmentTpye.E_BODY);
    }

    public void BtnAddStepLevel03()
    {
        AddStepLevel(GlobalDef.EquipmentTpye.E_LEG);
    }

    public void BtnAddStepLevel04()
    {
        AddStepLevel(GlobalDef.EquipmentTpye.E_HAND);
    }

    public void BtnAddStepLevel05()
    {
        AddStepLevel(GlobalDef.EquipmentTpye.E_BOOT);
    }

    public void BtnAddStepLevel06()
    {
        AddStepLevel(GlobalDef.EquipmentTpye.E_JEWELRY);
    }

    public void addHaveMedicineNum()
    {
        // Adds one to each of the first three `haveMedicineNum` entries, refreshes the hero UI and
        // saves base data. It then adds one exp medicine 550010 and saves that data separately.
        UserData.instance.haveMedicineNum[0]++;
        UserData.instance.haveMedicineNum[1]++;
        UserData.instance.haveMedicineNum[2]++;
        HeroSysUIManager.instance.refreshProperty();
        HeroSysUIManager.instance.refreshMedicineNum();
        LocalData.instance().SaveBaseData();

		UserData.instance.AddExpMedicine (550010, 1);
		UserData.instance.SaveExpMedicineData ();
    }

    public void addUsedMedicineNum()
    {
        UserData.instance.AddUsedMedicineByIdx(0, 1);
        UserData.instance.AddUsedMedicineByIdx(1, 1);
        UserData.instance.AddUsedMedicineByIdx(2, 1);
        HeroSysUIManager.instance.refreshProperty();
        HeroSysUIManager.instance.refreshMedicineNum();
        LocalData.instance().SaveBaseData();
    }

    public void ChangeFortressTask()
    {
        FortressTaskManager.instance.GMResetTasks();
    }

    public void DailyRefresh()
    {
        UserData.instance.RefreshDailyTimeStamp();
    }

    #region RemoteLog
    [SerializeField]
    UIInput remoteHost = null;
    [SerializeField]
    UILabel remoteTxt = null;

    public void SetRemoteLog()
    {
        // Passes the inverse of the current flag, plus the host text, so each press flips remote
        // logging. The label is then redrawn.
        GlobalFunc.SetRemoteLog( !GlobalData.bUseRemoteLog, remoteHost.value );
        UpdateRemoteLog();
    }

    public void UpdateRemoteLog()
    {
        if (remoteTxt)
        {
            // The label names the action the next press takes: the close text while logging is on,
            // the open text while it is off.
            if (GlobalData.bUseRemoteLog)
            {
                Debug.Log("UpdateRemoteLog Open!!!");
                remoteTxt.text = "关闭RemoteLog";
            }
            else
            {
                Debug.Log("UpdateRemoteLog Closed!!!");
                remoteTxt.text = "开启RemoteLog";
            }
        }
    }
    #endregion

    public void AddStamina()
    {
        // Stamina is added through `addMoney` with the `STAMINA` type, 5 at a time.
        UserData.instance.addMoney(GlobalDef.MoneyType.STAMINA, 5, UDStatistics.DataKey.GoldByMail, false);
    }

    public void ClearStamina()
    {
		// Sets the value directly and saves only base data, not the full `saveData`.
		UserData.instance.stamina = 0;
		LocalData.instance ().SaveBaseData ();
    }

    public void BtnAddClearLevelCount()
    {
        UserData.instance.AddClearLevel(5);
        UserData.instance.SaveClearLevel();
    }
    
    public void ResetPlunder()
    {
        PlunderDataManager.instance.RefreshDaily();
    }

    #region Product Price Min
    [SerializeField]
    UILabel ProductPriceMinTxt = null;

    public void BtnProductPriceMin()
    {
        GlobalData.bUsePriceMin = !GlobalData.bUsePriceMin;
        UpdateProductPriceMin();
    }

    void UpdateProductPriceMin()
    {
        if (ProductPriceMinTxt)
        {
            // Like the remote-log label, this shows the mode a press switches to: the normal-price
            // text while `bUsePriceMin` is true, the 0.01 text while it is false.
            ProductPriceMinTxt.text = GlobalData.bUsePriceMin ? "正常价格购买" : "0.01元购买";
        }
    }
    #endregion
}
