/*
 * Runs the general lottery screen. Start connects the child panels' onClick callbacks to the four
 * draw handlers and the result panel's callback to OnBackBtnClick. Each draw handler checks its
 * limits and payment, charges the player, grants heroes, items or equipment through HeroManager,
 * BagManager and UserData, saves them, shows the result panel and sets bShowResult. That flag
 * decides whether Back returns to the main panel or closes the window. OnEnable and OnDisable hide
 * and restore the cameras and the right-side currency display.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIGeneralLottery : MonoBehaviour
{
    public UIButton GuideFreeBtn;
    public UIButton GuideGoldBtn;
    public UIButton GuideDimaonBtn;
    public UIButton GuideResultClostBtn;


    public UIGeneralLotteryMain uiMain;
    public UIGeneralLotteryResult uiResult;
    public UIGeneralLotteryOne one;
    public UIGeneralLotteryTen ten;
    public UIGeneralLotterySpecial special;
    public UIEquipmentSetLottery equipmentSet;
    /// <summary>
    /// True while the result panel replaces the main panel. Cleared whenever the main panel is
    /// shown again.
    /// </summary>
    bool bShowResult = false;
	
    [SerializeField]
	private GameObject activityObj;
	[SerializeField]
	private UILabel activityTxt;
	
    // Use this for initialization
    void Start()
    {
        one.onClick = OnDrawOne;
        ten.onClick = OnDrawTen;
        special.onClick = OnDrawSpecial;
        equipmentSet.onClick = OnDrawEquipmentSet;

        uiResult.onClick = OnBackBtnClick;
    }

	void OnEnable()
	{
		UIManager.HideRenderTextureCamera();
		UIManager.HideMainCamera();
        UICurrencyManager.ShowRightVisble(false);

        // If the window was disabled while results were showing, it reopens on the main panel.
        if (bShowResult)
        {
            bShowResult = false;
            uiMain.Show();
            uiResult.Hide();
        }
		
		// A value above zero shows the activity banner; the value is multiplied by 100 for
		// display, so 2 is formatted as 200.
		int DoubleProbability = ActivityDataManager.getInstance().checkLotterDoubleActivity();
		SafeGameObject.SetActiveSafe(activityObj, DoubleProbability > 0);
		if (DoubleProbability > 0)
		{
			string text = TextDataManager.GetText("UI_TEXT_LOTTERY_NB_GENERAL");
			activityTxt.text = string.Format(text,DoubleProbability * 100);
		}
	}

    void OnDisable()
    {
        // Only when the application is not quitting does closing restore the currency bar and main
        // camera and return to the main menu.
        if (!GlobalData.bAppQuit)
        {
            UICurrencyManager.ShowRightVisble(true);
            UIManager.ResumeMainCamera();
            MainMenuManager.Back2MainMenu();
        }
	
    }


    /// <summary>
    /// A single normal draw is paid for by the first option that works, in this order: a free draw,
    /// a normal card, then gold. bSet records success, and each later stage runs only while bSet is
    /// still false, so a stage that fails falls through to the next.
    /// </summary>
    public void OnDrawOne()
    {
        int limit = StaticGlobal_parameter.Instance().getInt(850135, "parameter");
        // The daily limit is checked first; once the count reaches the configured limit, nothing
        // is charged or drawn.
        if (limit <= UserData.instance.lotteryNormalDailyCount)
        {
            UITipManager.instance.ShowNormal("UI_TEXT_DAILY_BUY_LIMIT_NON");
            return;
        }
        bool bSet = false;
        UserData s_userData = MonoInstancePool.getInstance<UserData>();
        bool bCanFree = UserData.instance.CheckGeneralLotteryCanFree();
        if (bCanFree)
        {
            if (HeroManager.instance.CheckGeneralMaxLimit())
            {
                UITipManager.instance.ShowNormal("Tip_GENERAL_COUNT_OVERFLOW");
            }
            else
            {
                bSet = true;
            // While the lottery, plot or general-training guide module is active, a free draw is
            // not added to lotteryUsedFreeCount.
            if( MonoInstancePool.getInstance<GuideLocalData>().curGuideModule == (int)GuidePart.LOTTERY || MonoInstancePool.getInstance<GuideLocalData>().curGuideModule == (int)GuidePart.PLOT || MonoInstancePool.getInstance<GuideLocalData>().curGuideModule == (int)GuidePart.GENERAL_TRAINING )
            {
            }
            else
            {
                s_userData.lotteryUsedFreeCount++;
            }

                // Records the time of this free draw and saves it.
                s_userData.lotteryOneFreeTime = GlobalFunc.getNowTimestamp();
                LocalData.instance().saveDataByType(GlobalDef.UserPro.PRO_ONEFREE_TIME);
            }

        }

        if (!bSet)
        {
            int nCardCount = s_userData.lotteryNormalCard;
            if (nCardCount > 0)
            {
                if (HeroManager.instance.CheckGeneralMaxLimit())
                {
                    UITipManager.instance.ShowNormal("Tip_GENERAL_COUNT_OVERFLOW");
                }
                else
                {
                    s_userData.lotteryNormalCard--;
                    bSet = true;
                }
            }
        }

        if (!bSet)
        {
            int nPlayerGold = s_userData.gold;
            int nCost = StaticGlobal_parameter.Instance().getInt(850004, "parameter");
            if (nPlayerGold >= nCost)
            {
                if (HeroManager.instance.CheckGeneralMaxLimit())
                {
                    UITipManager.instance.ShowNormal("Tip_GENERAL_COUNT_OVERFLOW");
                }
                else
                {
                    s_userData.subMoney(GlobalDef.MoneyType.MONEY_GOLD, nCost);
                    int type = 1;
                    // Reports the gold spend with purchase type 1 and the cost. The diamond draws
                    // below report type 2.
                    AndroidScript.instance.onPurchase("抽卡", type.ToString(), nCost.ToString());
                    bSet = true;
                }
            }
            else
            {
                UITipManager.instance.ShowMoneyNotEnough("Tip_NoMoney",GlobalDef.MoneyType.MONEY_GOLD);
            }
        }

        if (bSet)
        {
            HeroManager heroMgr = HeroManager.instance;
            // Flags the free-draw state as changed after any paid or free single draw.
            UserData.instance.bIsGeneralLotteryFreeStateDirty = true;
            HeroData newHero = heroMgr.DrawOneNormalGeneral(true);
            // Every single normal draw also grants one material with id 510001. The id is kept in
            // LotteryCostAwardID and added to the material bag.
            UserData.instance.LotteryCostAwardID = 510001;
            BagStruct s_BagData = BagManager.instance.getMaterialBag();
            EquipMatItem _item = new EquipMatItem(UserData.instance.LotteryCostAwardID, 1);
            s_BagData.addItem(_item, UDStatistics.DataKey.ItemByOther);
            BagManager.instance.saveData();

            // Normal draws grant no medicine, so the medicine id is cleared.
            UserData.instance.LotteryMedicineID = 0;
            
            uiResult.Show(newHero,false);
            bShowResult = true;

            DailyTaskDataManager.instance.DoDailyTask(11,1);

            DataStatistics.instance.AddRecord("generalLottery", 1);
            DataStatistics.instance.SaveLocalData();
            // The daily count grows only after a successful draw; the limit check at the top
            // compares against it.
            s_userData.AddLotteryNormalDailyCount(1);
            s_userData.SaveLotteryDailyCount(true);
            one.UpdateUI();
        }
    }

    /// <summary>
    /// Ten-draw paid only in gold. It has no daily limit check and no free or card payment, and it
    /// clears both the cost award and medicine ids because it grants neither.
    /// </summary>
    public void OnDrawTen()
    {
       
        UserData s_userData = MonoInstancePool.getInstance<UserData>();
        int nPlayerGold = s_userData.gold;
        int nCost = StaticGlobal_parameter.Instance().getInt(850006, "parameter");

        if (nPlayerGold >= nCost)
        {
            if (HeroManager.instance.CheckGeneralMaxLimit())
            {
                UITipManager.instance.ShowNormal("Tip_GENERAL_COUNT_OVERFLOW");
            }
            else
            {
                s_userData.subMoney(GlobalDef.MoneyType.MONEY_GOLD, nCost);
                int type = 1;
                AndroidScript.instance.onPurchase("抽卡", type.ToString(), nCost.ToString());
                UserData.instance.LotteryCostAwardID = 0;
                UserData.instance.LotteryMedicineID = 0;
                List<HeroData> newHeros = MonoInstancePool.getInstance<HeroManager>().DrawTenNormalGeneral();

                uiResult.Show(newHeros);
                bShowResult = true;
                DailyTaskDataManager.instance.DoDailyTask(11, 1);

                // Statistics record 10 draws here, while the activity counter below increases by
                // 1.
                DataStatistics.instance.AddRecord("generalLottery", 10);
                ActivityData.getInstance().updateLotteryNumber(1);
                DataStatistics.instance.SaveLocalData();
            }
        }
        else
        {
            UITipManager.instance.ShowMoneyNotEnough("Tip_NoMoney", GlobalDef.MoneyType.MONEY_GOLD);
        }
    }

    /// <summary>
    /// Special draw paid with a special card if any, otherwise diamonds. A card draw skips the
    /// purchase report, statistics and activity counter. Both ways still give daily task progress,
    /// the 510002 material and a daily count increase.
    /// </summary>
    public void OnDrawSpecial()
    {
        int limit = StaticGlobal_parameter.Instance().getInt(850136, "parameter");
        if (limit <= UserData.instance.lotterySpecialDailyCount)
        {
            UITipManager.instance.ShowNormal("UI_TEXT_DAILY_BUY_LIMIT_NON");
            return;
        }
        UserData s_userData = MonoInstancePool.getInstance<UserData>();
        int nPlayerDiamond = s_userData.diamond;
        int nCost = StaticGlobal_parameter.Instance().getInt(850005, "parameter");

        int nCardCount = s_userData.lotterySpecialCard;
        // Either resource is enough. The card is used first below even when the diamonds would
        // also cover the cost.
        if (nCardCount > 0 || nPlayerDiamond >= nCost)
        {
            if (HeroManager.instance.CheckGeneralMaxLimit())
            {
                UITipManager.instance.ShowNormal("Tip_GENERAL_COUNT_OVERFLOW");
            }
            else
            {
                if (nCardCount > 0)
                    s_userData.lotterySpecialCard--;
                else
                {
                    s_userData.subMoney(GlobalDef.MoneyType.MONEY_DIAMOND, nCost);
                    int type = 2;
                    AndroidScript.instance.onPurchase("抽卡", type.ToString(), nCost.ToString());
                    DataStatistics.instance.AddRecord("generalLottery", 1);
                    ActivityData.getInstance().updateSpecialLotteryNumber(1);
                    DataStatistics.instance.SaveLocalData();
                }

                DailyTaskDataManager.instance.DoDailyTask(11, 1);

                UserData.instance.LotteryCostAwardID = 510002;
                BagStruct s_BagData = BagManager.instance.getMaterialBag();
                EquipMatItem _item = new EquipMatItem(UserData.instance.LotteryCostAwardID, 1);
                s_BagData.addItem(_item, UDStatistics.DataKey.ItemByOther);
                BagManager.instance.saveData();

                UserData.instance.LotteryMedicineID = 0;

                HeroData newHero = HeroManager.instance.DrawOneSpecialGeneral();

                uiResult.Show(newHero, true);
                bShowResult = true;



                
                s_userData.AddLotterySpecialDailyCount(1);
                s_userData.SaveLotteryDailyCount(true);
                special.UpdateUI();
            }
        }
        else
        {
            UITipManager.instance.ShowMoneyNotEnough("Tip_NoDiamond", GlobalDef.MoneyType.MONEY_DIAMOND);
        }
    }

    /// <summary>
    /// Equipment-set draw, paid only in diamonds and not checked against the general cap. After
    /// charging, it grants the 510003 material, may grant the daily medicine, draws an equipment id
    /// and adds that equipment to the equipment bag.
    /// </summary>
    public void OnDrawEquipmentSet()
    {
        // Same parameter row that UIEquipmentSetLottery uses for its remaining-count display.
        int limit = StaticGlobal_parameter.Instance().getInt(850137, "parameter");
        if (limit <= UserData.instance.lotteryEquipmentDailyCount)
        {
            UITipManager.instance.ShowNormal("UI_TEXT_DAILY_BUY_LIMIT_NON");
            return;
        }
        UserData s_userData = UserData.instance;
        int nPlayerDiamond = s_userData.diamond;
        int nCost = StaticGlobal_parameter.Instance().getInt(850094, "parameter");

        if (nPlayerDiamond >= nCost)
        {
            s_userData.subMoney(GlobalDef.MoneyType.MONEY_DIAMOND, nCost);
            int type = 2;
            AndroidScript.instance.onPurchase("抽卡", type.ToString(), nCost.ToString());
            DataStatistics.instance.AddRecord("equipmentSetLottery", 1);
            ActivityData.getInstance().updateEquipmentSetLotteryNumber(1);
            DataStatistics.instance.SaveLocalData();
            DailyTaskDataManager.instance.DoDailyTask(11, 1);
            
            UserData.instance.LotteryCostAwardID = 510003;
            BagStruct s_BagData = BagManager.instance.getMaterialBag();
            EquipMatItem _item = new EquipMatItem(UserData.instance.LotteryCostAwardID, 1);
            s_BagData.addItem(_item, UDStatistics.DataKey.ItemByOther);
            BagManager.instance.saveData();

            UserData.instance.LotteryMedicineID = 0;
            // Random.Range with int bounds returns 0 to 9999, so the probability is in
            // ten-thousandths. For example, 2500 grants medicine for rolls 0 to 2499, a 25%
            // chance.
            int rate = Random.Range(0, 10000);
            if (rate < UserData.instance.dailyLotteryMedicineProbability)
            {
                // LotteryMedicineID stays 0 on a miss; on a hit it holds the daily medicine id
                // that was just added.
                UserData.instance.LotteryMedicineID = UserData.instance.dailyLotteryMedicineID;
                UserData.instance.AddMedicineByID(UserData.instance.LotteryMedicineID, 1);
                UserData.instance.SaveMedicineData();
            }

            int id = EquipmentExtractionManager.instance.Draw();
            EquipmentBag s_EquipmentBag = BagManager.instance.getEquipmentBag();
            // The new equipment is built from the drawn id, with the other three LocalEquipData
            // arguments set to zero.
            EquipmentItem _equip1 = new EquipmentItem(new LocalEquipData(id, 0, 0, 0));
            s_EquipmentBag.AddItem(_equip1);
            BagManager.instance.saveData();

            uiResult.ShowEquipment(id);
            bShowResult = true;

            s_userData.AddLotteryEquipmentDailyCount(1);
            s_userData.SaveLotteryDailyCount(true);
            // Refreshes the panel's remaining count after the daily count has grown.
            equipmentSet.UpdateUI();
        }
        else
        {
            UITipManager.instance.ShowMoneyNotEnough("Tip_NoDiamond", GlobalDef.MoneyType.MONEY_DIAMOND);
        }
    }

    /// <summary>
    /// From the result view, Back returns to the main panel; if the lottery, training or plot guide
    /// module is active, it also advances and saves the guide's current step. From the main panel,
    /// Back deactivates the window, which triggers OnDisable.
    /// </summary>
    public void OnBackBtnClick()
    {
        if (bShowResult)
        {
            bShowResult = false;
            uiMain.Show();
            uiResult.Hide();

            // FindObjectOfType returns null when no GuideManager is in the scene, and then no
            // guide step is advanced.
            GuideManager guideMng = (GuideManager)FindObjectOfType(typeof(GuideManager));
            int nNewbieLevel = MonoInstancePool.getInstance<GuideLocalData>().curGuideModule; ;
            if (guideMng != null)
            {
                if (nNewbieLevel == (int)GuidePart.LOTTERY || nNewbieLevel == (int)GuidePart.GENERAL_TRAINING || nNewbieLevel == (int)GuidePart.PLOT)
                {
                    GuiModuleBase role = guideMng.getCurEvent();
                    if (null != role)
                    {
                        role.next();
                        role.save();
                    }
                }
            }

        }
        else
        {
            SafeGameObject.SetActiveSafe( this.gameObject, false );
        }
    }
}
