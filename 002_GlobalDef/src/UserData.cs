/*
 * Holds the signed-in player's profile, currencies, stamina, lottery counters, medicine stock and
 * daily limits in one MonoBehaviour reached through MonoInstancePool. Almost every value is read
 * from and written back to PlayerPrefsX under keys taken from UserDataDef.UserProName, indexed by
 * a GlobalDef.UserPro value. Writes usually end with GlobalFunc.SaveData. Derived values such as
 * level, fighting, expFull and staminaLimit are recomputed on each read from the main hero and the
 * static tables, so they follow hero progress without being stored. RefreshDailyTimeStamp is the
 * day-rollover path: it resets this class's counters and calls a long chain of other managers.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;
using LitJson;
using CodeStage.AntiCheat.ObscuredTypes;

public class UserData : MonoBehaviour 
{
    /// <summary>
    /// Resolved through MonoInstancePool on every access, so callers share the pooled component
    /// instead of holding their own reference.
    /// </summary>
    public static UserData instance
    {
        get { return MonoInstancePool.getInstance<UserData>(); }
    }

    /// <summary>
    /// Unity runs MonoBehaviour constructors itself, possibly more than once and off the main flow,
    /// so initData runs in Awake, which reads PlayerPrefsX and static tables. Those tables and
    /// InitData must already be usable when the component is created.
    /// </summary>
    public UserData()
    {
    }

    private void Awake()
    {
        // Defaults and saved settings are loaded before anything else, so later Awake or Start
        // code elsewhere sees initialised values; the frame rate cap is applied after that.
        initData();
        Application.targetFrameRate = 45;
    }

    private void OnEnable()
    {
    }

    private void OnDisable()
    {
    }
    
    public long guid { get; set; }
    public string email { get; set; }
    public string userName { get; set; }
    public string passWord { get; set; }
    public string token { get; set; }
    public string server { get; set; }

    private ObscuredInt mVipLvl = 0;
    /// <summary>
    /// Each assignment marks the general lottery free state as dirty, because the number of free
    /// draws depends on the VIP row (see GetLotteryFreeCount).
    /// </summary>
    public ObscuredInt vipLevel
    {
        get
        {
            return mVipLvl;
        }
        set
        {
            mVipLvl = value;
            bIsGeneralLotteryFreeStateDirty = true;
        }
    }
    public ObscuredInt vipExp { get; set; }
    public int headID { get; set; }
    public int imageID { get; set; }
    public string teamName { get; set; }
    /// <summary>
    /// Not stored: it is read live from the main hero and falls back to 1 while HeroManager has no
    /// main hero, so tables keyed by level still get a valid row.
    /// </summary>
    public int level
    {
        get
        {
            HeroData main = MonoInstancePool.getInstance<HeroManager>().getMainHero();
            if (main != null)
            {
                return (int)(main.level);
            }
            return 1;
        }
    }
    public ObscuredInt exp{ get; set; }
    public ObscuredFloat soundVolome { get; set; }
    private ObscuredFloat bgv = 0.0f;
    public ObscuredFloat backGroundVolome
    {
        get 
        {
            return bgv;
        }
        set 
        {
            bgv = value;
        }
    }
    /// <summary>
    /// Experience needed for the current level, looked up in the "exp" column of StaticLead_level
    /// for the live level value.
    /// </summary>
    public int expFull{ get{
        return StaticLead_level.Instance().getInt(level,"exp");
    }}
    
    
    /// <summary>
    /// Returns -1 when there is no main hero, which callers can tell apart from any real power
    /// value returned by calcFight.
    /// </summary>
    public long fighting
    {
        get
        {
            HeroData main = MonoInstancePool.getInstance<HeroManager>().getMainHero();
            if (main != null)
                return main.calcFight();
            return -1;
        }
    }
    public ObscuredInt gold { get; set; }
    public ObscuredInt diamond { get; set; }
    public ObscuredInt pvp_money { get; set; }      //P点
    public ObscuredInt jieji_money { get; set; }    //金币
    public ObscuredBool jieji_isfree { get; set; }  //是否免费第一次

    public ObscuredInt lotteryNormalCard { get; set; }    //拥有普通卡牌数量
    public ObscuredInt lotterySpecialCard { get; set; }    //拥有完美卡牌数量
    public ObscuredInt lotteryUsedFreeCount { get; set; }//今日已使用免费次数
    public string lotteryDateStampStr { get; set; }  //最后重置使用免费次数的日期

    public ObscuredInt m_lotteryNormalDailyCount = 0;       //今日已经抽卡次数
    public ObscuredInt m_lotterySpecialDailyCount = 0;       //今日已经抽卡次数
    public ObscuredInt m_lotteryEquipmentDailyCount = 0;       //今日已经抽卡次数

    public long lotteryOneFreeTime { get; set; }    //最后第一次免费时间

    /// <summary>
    /// Negative values are floored to 0, so subtracting more than the player has leaves 0 rather
    /// than a debt; there is no upper cap here, so stamina can go above staminaLimit.
    /// </summary>
    public ObscuredInt stamina
    {
        get{return mSta;}
        set
        {
            if (value < 0)
            {
                value = 0;
            }

            if (value != mSta)
            {            
                mSta = value;
            }
        }
    }

    private const int CLEAR_LEVEL_INIT = 10;           //清除关卡次数初始值
    public ObscuredInt mclc;             //清除关卡次数
    public int clearLevelInit;   //清除关卡初始化
    public bool netWork;
    public bool isVipUp;
    /// <summary>
    /// Clamped to global parameter 850138 on every change; for example, with a maximum of 20,
    /// assigning 25 stores 20. The clamp is skipped when the new value equals the stored one, and
    /// values below zero are not raised.
    /// </summary>
    public ObscuredInt clearLevelCount
    {
        get
        {
            return mclc;
        }
        set
        {
            if (value != mclc)
            {
                int nMax = (int)(StaticGlobal_parameter.Instance().GetParam(850138));
                if (value > nMax)
                {
                    value = nMax;
                }
                mclc = value;                 
            }            
        }
    }

    //检查清除关卡次数初始化
    public void CheckClearLevelInit()
    {
        //检查初始化
        string key = UserDataDef.UserProName[(int)(GlobalDef.UserPro.PRO_CLEAR_LEVEL_INIT)];
        // Only the first call for a save seeds the count with CLEAR_LEVEL_INIT and marks it as
        // done; once clearLevelInit is 1 and saved, later calls leave the count alone.
        if (clearLevelInit == 0)
        {
            SetClearLevel(CLEAR_LEVEL_INIT);
            //设为已初始化
            clearLevelInit = 1;
            //保存
            SaveClearLevel();
        }
    }

    //读取清除关卡次数
    public void ReadClearLevel()
    {
        // Both fields are zeroed before loading, so a missing key counts as "not yet initialised"
        // and "no sweeps left". The count is then mirrored into the LocalInt store so the two
        // copies start out equal.
        clearLevelInit = 0;
        string key = UserDataDef.UserProName[(int)(GlobalDef.UserPro.PRO_CLEAR_LEVEL_INIT)];
        if (PlayerPrefsX.hasKey(key))
        {
            clearLevelInit = PlayerPrefsX.GetInt(key);
        }
        
        //读取数据
        clearLevelCount = 0;
        key = UserDataDef.UserProName[(int)(GlobalDef.UserPro.PRO_CLEAR_LEVEL_COUNT)];
        if (PlayerPrefsX.hasKey(key))
        {
            // Goes through the clearLevelCount setter, so a saved value above the current maximum
            // is clamped while it loads.
            clearLevelCount =  (ObscuredInt)(PlayerPrefsX.GetInt(key));
        }
        //同步本地数据
        LocalInt<LocalData29, ED_29>.instance.SetData(ED_29.ClearCount, clearLevelCount);
    }

    //保存清除关卡次数
    public void SaveClearLevel()
    {
        // Writes the flag and count, then persists the LocalInt mirror and flushes, so the
        // PlayerPrefsX copy and the mirror are saved together.
        string key = UserDataDef.UserProName[(int)(GlobalDef.UserPro.PRO_CLEAR_LEVEL_INIT)];
        PlayerPrefsX.SetInt(key, clearLevelInit);


        key = UserDataDef.UserProName[(int)(GlobalDef.UserPro.PRO_CLEAR_LEVEL_COUNT)];
        PlayerPrefsX.SetInt(key, clearLevelCount);
        LocalInt<LocalData29, ED_29>.instance.SaveData();
        GlobalFunc.SaveData();
    }

    //增加扫荡次数
    public void AddClearLevel(int nAdd)
    {
        // The property is clamped by its setter but the mirror receives the raw nAdd, so the two
        // can differ once the maximum is reached.
        clearLevelCount += nAdd;
        LocalInt<LocalData29, ED_29>.instance.AddData(ED_29.ClearCount, nAdd);
    }

    //直接设置扫荡次数
    public void SetClearLevel(int nCount)
    {
        // Sets both copies together; CheckClearLevelInit relies on this to seed the mirror as well
        // as the property.
        clearLevelCount = nCount;
        LocalInt<LocalData29, ED_29>.instance.SetData(ED_29.ClearCount, nCount);
    }

    private ObscuredInt mSta;//当前精力
    /// <summary>
    /// Shared by UpdateStaminaInfo, Update, HasDiamondBuyStamina and BuyStaminaSuccess; price,
    /// durationTime and staminaCountByOnce are set outside this class.
    /// </summary>
    public StaminaInfo staminaInfo = new StaminaInfo();
    public GoldInfo goldInfo = new GoldInfo();

    public bool isStaminaLimit
    {
        // Compares against staminaLimit, which comes from StaticLevel; the maxLimit used by Update
        // comes from StaticLead_level.
        get { return (int)stamina >= (int)staminaLimit; }
    }

    public ObscuredInt staminaLimit
    {
        get
        {
                // Read from the "max_energy" column of StaticLevel for the live level, so the cap
                // changes the moment the main hero levels up.
                return StaticLevel.Instance().getInt(level, "max_energy");
        }
    }

    public long lastChageStaminaTime { get; set; }
    /// <summary>
    /// Fixed at six slots; the getters and setters below ignore out-of-range indexes, and getters
    /// then return 0.
    /// </summary>
    public ObscuredInt[] TrainSkillLevel = new ObscuredInt[] { 0, 0, 0, 0, 0, 0 };
    public ObscuredInt[] OtherTrainSkillLevel = new ObscuredInt[] { 0, 0, 0, 0, 0, 0 };
    public ObscuredInt todayShopRefreshCount{ get; set; }
    public Vector3 initPos { get; set; }
    public string image { get; set; }
    public string previousSceneName { get; private set;}

    //重定向保存的场景
    private string mRedirectSceneName { get; set; }
    /// <summary>
    /// Setting the value moves the old target into previousSceneName; for example, assigning "A"
    /// then "B" leaves previousSceneName as "A".
    /// </summary>
    public string redirectSceneName
    {
        get 
        {
            return mRedirectSceneName;
        }
        set 
        {
            previousSceneName = mRedirectSceneName;
            mRedirectSceneName = value;
        }
    }

    public DailyTaskDataManager m_dailyTaskMng = new DailyTaskDataManager();
    public AchievementDataManager m_achieveMng = new AchievementDataManager();
    public DungeonDataManager m_dungeonMng = new DungeonDataManager();
    public GlobalDef.UIState needShowWindow = GlobalDef.UIState.UI_NOT_OPEN;
    public int buyGoldEquip_1 = 1;        // 购买紫色装备次数
    public int buyGoldEquip_2 = 1;        // 购买橙色装备次数
    public int tryGoldEquip_1 = 0;        // 试用橙色装备1
    public bool finishLoadScene = true;//场景加载结束

    public bool soundSwitch { get; set; }   //音效开关
    public bool backgroundSoundSwitch { get; set; } //背景音乐开关  
    public bool screenQualitylSwitch { get; set; } //画质设置(true为高,false为流畅)

    public int functionClose = 0;//0开启，1关闭
    public int functionUse = 0;//是不是开启过
    public int statisticVersion { get; set; }  //每次版本大的更新都会在统计里记录一个版本

    public bool needOpenLogin = false;

    public string resetPasswordUrl { get; set; }
    public string unLockUrl { get; set; }   //绑定谷歌账户失败后返回的解绑地址

    #region //药水购买 --吃了凌云树果后药水增加的属性
    /// <summary>
    /// Both arrays are sized by GLOBAL_MEDICINE_MAX and share index order with
    /// GlobalData.FUNCTION_MEDICINE_ID, so an index names the same medicine in each.
    /// </summary>
    public ObscuredInt[] haveMedicineNum = new ObscuredInt[(int)GlobalDef.GlobalMedicineDef.GLOBAL_MEDICINE_MAX];
    public ObscuredInt[] usedMedicineNum = new ObscuredInt[(int)GlobalDef.GlobalMedicineDef.GLOBAL_MEDICINE_MAX];
    #endregion

    #region //玩法药水掉落限制 --每天小于5次
    public int[] dailyMedicineDropCount = new int[(int)GlobalDef.GlobalMedicineDef.GLOBAL_MEDICINE_MAX];
    public int[] dailyMedicineDropMax = new int[(int)GlobalDef.GlobalMedicineDef.GLOBAL_MEDICINE_MAX];
    private string g_DailyTimeStamp = string.Empty;  //玩家本地保存的 当日时间戳
    /// <summary>
    /// Scratch list reused by SaveDailyDiamondDrop to build the int array it saves; it is cleared
    /// on each use.
    /// </summary>
    private List<int> tmpData = new List<int>();
    #endregion

    #region //仙药抽奖控制 --每天每个人可以用同一个几率
    public int LotteryCostAwardID = 0; //药草抽取相关的奖励ID
    public int LotteryMedicineID = 0;  //药草抽取相关的药草ID
    public int dailyLotteryMedicineID = 0;  //今日药草抽奖的药草ID
    /// <summary>
    /// Starts from the first entry of the daily probability table until
    /// InitDailyLotteryMedicineProbability matches the chosen herb ID.
    /// </summary>
    public int dailyLotteryMedicineProbability = GlobalData.MEDICINE_LOTTERY_DAILY_PROBABILITY[0];//今日药草抽奖的概率
    #endregion
    
    /// <summary>
    /// Resets runtime fields to defaults and then overlays any saved GUID, sound switches, screen
    /// quality and statistics version; gold and diamond start from InitData rather than from
    /// PlayerPrefsX.
    /// </summary>
    public void initData()
    {
        userName = String.Empty;
        email = String.Empty;
        passWord = String.Empty;
        guid = 0;
        token = String.Empty;
        server = String.Empty;
        image = "1";
        
        headID = 0;
        imageID = 1;
        teamName = string.Empty;
        
        exp = 0;
        // Taken from InitData; addMoney and subMoney later write the live values to PlayerPrefsX,
        // but those saved values are not read back here.
        gold = InitData.instance().initGold;
        diamond = InitData.instance().initDiamond;
        vipLevel = 0;
        vipExp = 0;
        soundVolome = 1.0f;
        backGroundVolome = 1.0f;
        
        
        string key = UserDataDef.UserProName[(int)(GlobalDef.UserPro.PRO_GUID)];
        if (PlayerPrefsX.hasKey(key))
        {
            // The GUID is stored as a string and converted with Convert.ToInt64.
            guid = Convert.ToInt64(PlayerPrefsX.GetString(key, string.Empty));
        }

        //重置点将台领取时间戳
        ResetLotteryDataStamp();

        // These override the field initialisers (1, 1, 0), so after Awake both purchase counters
        // read 0.
        buyGoldEquip_1 = 0;
        buyGoldEquip_2 = 0;
        tryGoldEquip_1 = 0;

        functionClose = 0;
        functionUse = 0;

        soundSwitch = true;
        key = UserDataDef.UserProName[(int)(GlobalDef.UserPro.PRO_SOUND_SWITCH)];
        if (PlayerPrefsX.hasKey(key))
        {
            soundSwitch = PlayerPrefsX.GetBool(key);
        }

        backgroundSoundSwitch = true;
        key = UserDataDef.UserProName[(int)(GlobalDef.UserPro.PRO_BACKGROUND_SOUND_SWITCH)];
        if (PlayerPrefsX.hasKey(key))
        {
            backgroundSoundSwitch = PlayerPrefsX.GetBool(key);
        }

        screenQualitylSwitch = true;
        key = UserDataDef.UserProName[(int)(GlobalDef.UserPro.PRO_SCREEN_QUALITY_SWITCH)];
        if (PlayerPrefsX.hasKey(key))
        {
            screenQualitylSwitch = PlayerPrefsX.GetBool(key);
        }

        string versionKey = UserDataDef.UserProName[(int)(GlobalDef.UserPro.PRO_STATISTIC_VERSION)];
        if (PlayerPrefsX.hasKey(versionKey))
        {
            statisticVersion = PlayerPrefsX.GetInt(versionKey);
        }
        
        //重置药水今日掉落计数
        dailyDiamondDropCount = 0;
        // The diamond cap and each medicine's daily cap are read from the global parameter table;
        // the per-medicine parameter ID sits at the same index in
        // FUNCTION_MEDICINE_DAILY_DROP_MAX_ID.
        dailyDiamondDropMax = StaticGlobal_parameter.Instance().getInt(GlobalData.DAILY_DIAMOND_DROP_MAX_ID, "parameter");
        for (int i = 0; i < (int)GlobalDef.GlobalMedicineDef.GLOBAL_MEDICINE_MAX; ++i)
        {
            dailyMedicineDropCount[i] = 0;
            dailyMedicineDropMax[i] = StaticGlobal_parameter.Instance().getInt(GlobalData.FUNCTION_MEDICINE_DAILY_DROP_MAX_ID[i], "parameter");
        }

        jieji_money = 0;
        jieji_isfree = true;
    }

    /// <summary>
    /// Clears only head, image and team name; currencies, stamina and saved settings are left as
    /// they are.
    /// </summary>
    public void reset()
    {
        headID = 0;
        imageID = 1;
        teamName = string.Empty;
    }

    /// <summary>
    /// Scans StaticMoney_buy rows in allID order and returns the "money" of the first row whose
    /// "max" is at least the level. With rows whose max is 10 and 30, a level-15 player gets the
    /// second row's amount. If no row fits, it returns 0.
    /// </summary>
    public int goldBoughtByOnce
    {
        get
        {
            int[]  allID = StaticMoney_buy.Instance().allID;
            for (int i = 0; i < allID.Length; i++)
            {
                if (level <= StaticMoney_buy.Instance().getInt(allID[i], "max"))
                {
                    return StaticMoney_buy.Instance().getInt(allID[i], "money");
                }
            }

            return 0;

        }

    }
    public void setTrainLevelByIdx(int idx,int level)
    {
        if (idx<0 || idx>=TrainSkillLevel.Length)
            return;
        TrainSkillLevel[idx] = level;
    }

    public int getTrainLevelByIdx(int idx)
    {
        if (idx < 0 || idx >= TrainSkillLevel.Length)
            return 0;
        return TrainSkillLevel[idx];
    }

    public void setOtherTrainLevelByIdx(int idx, int level)
    {
        if (idx < 0 || idx >= OtherTrainSkillLevel.Length)
            return;
        OtherTrainSkillLevel[idx] = level;
    }

    public int getOtherTrainLevelByIdx(int idx)
    {
        if (idx < 0 || idx >= OtherTrainSkillLevel.Length)
            return 0;
        return OtherTrainSkillLevel[idx];
    }
    
    public void setInitPosition(Vector3 pos)
    {
        initPos = pos;
    }
    public void setImage(string image)
    {
        this.image = image;

    }
    public string getImage()
    {
        return image;
    }

    /// <summary>
    /// Adds the experience, then walks VIP table rows 1 to 8 and sets vipLevel to each row whose
    /// "exp" threshold is reached. Every step above the old level is counted and rewarded once.
    /// From level 2, reaching level 5 sets 1, 2, 3, 4, 5 in turn and rewards 3, 4 and 5.
    /// </summary>
    public void addVipExp(int exp)
    {
        int oldVipLevel = vipLevel;
        vipExp += exp;
        // The upper bound is fixed at 8 rows, so table rows past row 8 are never reached here.
        for (int i = 0; i < 8; i++)
        {
            int tempExp = VipDataManager.staticData.getInt(i + 1, "exp");
            if (vipExp >= tempExp)
            {
                // Set on every row reached, not only the last, so the vipLevel setter raises the
                // lottery dirty flag several times in one call.
                vipLevel = i + 1;

                if (vipLevel > oldVipLevel)
                {
                    vipLevelUpNumber++;
                    VipDataManager.instance.addReward(vipLevel);
                }
              
            }
        }
        //重进界面更新
        HeadSetting.instance.UpdateGotList();
        LocalData.instance().SaveBaseData();
    }

    /// <summary>
    /// Casts the enum and forwards to the int overload, so both paths share the same bookkeeping
    /// and saving.
    /// </summary>
    public void addMoney(GlobalDef.MoneyType type, int value, UDStatistics.DataKey costType, bool bCanOverflow = false)
    {
        addMoney((int)type, value, costType, bCanOverflow);
    }
    /// <summary>
    /// A negative value spends and a positive value adds. Afterwards all five balances are written
    /// to PlayerPrefsX and flushed, whichever type changed. For gold, the statistics record is
    /// saved at once, and UDStatistics is credited only for gains.
    /// </summary>
    public void addMoney(int type, int value, UDStatistics.DataKey costType, bool bCanOverflow = false)
    {
        switch (type)
        {
            case (int)GlobalDef.MoneyType.MONEY_GOLD:
                DataStatistics.instance.AddRecord("gold", value, false);
                DataStatistics.instance.SaveLocalData();

                // Gold and diamond have no floor in this method, unlike the PVP and jieji balances
                // below, which are held at 0.
                gold += value;

                if(value > 0)
                {
                    UDStatistics.instance.AddGlobalData(costType, (int)value);
                }
                break;
            case (int)GlobalDef.MoneyType.MONEY_DIAMOND:
                // A diamond spend is reported to ActivityData as a positive amount (value -30
                // reports 30); a gain goes to UDStatistics under the caller's costType.
                if (value < 0)
                {
                    //统计消耗的钻石数量
                    ActivityData.getInstance().updateConsumeMoney(-value);
                }
                else
                {
                    //统计获取的钻石数量
                    UDStatistics.instance.AddGlobalData(costType, (int)value);
                }
				
                diamond += value;
                break;
            case (int)GlobalDef.MoneyType.MONEY_TYPE_PVPMONEY:
                pvp_money += value;
                if (pvp_money <= 0)
                    pvp_money = 0;//扣除不会变负数
                if (value > 0)
                {
                    DataStatistics.instance.AddRecord("GetPVP_Money", value, false);
                }
                else
                {
                    DataStatistics.instance.AddRecord("UsePVP_Money", (-value), false);
                }
                break;
            case (int)GlobalDef.MoneyType.MONEY_JIEJI:
                jieji_money += value;
                if (jieji_money <= 0)
                    jieji_money = 0;
                // Pushes the new balance to the jieji select scene only when that scene's instance
                // exists.
                if (UIJiejiSelectScene.instance())
                {
                    UIJiejiSelectScene.instance().SetGold((int)jieji_money);
                }
                break;
            case (int)GlobalDef.MoneyType.STAMINA:
                // Goes through the stamina setter, so a large negative value leaves 0.
                stamina += value;
                break;
            default:
                Debuger.Log("Have not this money! type: " + type);
                break;
        }

        // Marked dirty after any call, including an unknown type, so equipment skill upgrade state
        // is rechecked whenever money may have changed.
        HeroSkillDataSource.instance.bIsEquipSkillUpgradeStateDirty = true;

        //保存到本地
       PlayerPrefsX.SetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_GOLD], gold);
       PlayerPrefsX.SetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_DIAMOND], diamond);
       PlayerPrefsX.SetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_PVP_MONEY], pvp_money);
       PlayerPrefsX.SetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_JIEJI_MONEY], jieji_money);
       PlayerPrefsX.SetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_STAMINA], stamina);
       GlobalFunc.SaveData();
    }

    public void subMoney(GlobalDef.MoneyType type, int value)
    {
        subMoney((int)type, value);
    }

    /// <summary>
    /// The subtracting counterpart of addMoney: value is a positive amount to remove, each handled
    /// balance is floored at 0, and all balances are saved afterwards. MONEY_JIEJI has no case here
    /// and falls to the default log.
    /// </summary>
    public void subMoney(int type, int value)
    {
        switch ((GlobalDef.MoneyType)type)
        {
            case GlobalDef.MoneyType.MONEY_GOLD:
				gold -= value ;
				if ( gold <= 0 )
					gold = 0 ;
                break;
            case GlobalDef.MoneyType.MONEY_DIAMOND:
                diamond -= value;
				if ( diamond <= 0 )
					diamond = 0 ;
                // Diamond spending is recorded in UDStatistics under CostGem and in ActivityData's
                // consumption total.
                UDStatistics.instance.AddGlobalData(UDStatistics.DataKey.CostGem, (int)value);
                //统计消耗的钻石数量
                ActivityData.getInstance().updateConsumeMoney(value);
                break;
            case GlobalDef.MoneyType.MONEY_TYPE_PVPMONEY:
                pvp_money -= value;
				if ( pvp_money <= 0 )
				{
					pvp_money = 0 ;
				}
                // Math.Abs makes the record positive even if a caller passes a negative amount.
                DataStatistics.instance.AddRecord("UsePVP_Money", Math.Abs(value), false);
                break;
            case GlobalDef.MoneyType.STAMINA:
                stamina -= value;
                break;
            default:
                Debuger.Log("Have not this money! type: " + type);
                break;
        }

        HeroSkillDataSource.instance.bIsEquipSkillUpgradeStateDirty = true;

        //保存到本地
       PlayerPrefsX.SetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_GOLD], gold);
       PlayerPrefsX.SetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_DIAMOND], diamond);
       PlayerPrefsX.SetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_PVP_MONEY], pvp_money);
       PlayerPrefsX.SetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_JIEJI_MONEY], jieji_money);
       PlayerPrefsX.SetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_STAMINA], stamina);
       GlobalFunc.SaveData();
    }

    /// <summary>
    /// Covers gold, diamond, PVP and jieji only; STAMINA and other types are logged and return 0.
    /// </summary>
    public int getMoney(int type)
    {
        switch (type)
        {
            case (int)GlobalDef.MoneyType.MONEY_GOLD:
                return gold;
            case (int)GlobalDef.MoneyType.MONEY_DIAMOND:
                return diamond;
            case (int)GlobalDef.MoneyType.MONEY_TYPE_PVPMONEY:
                return pvp_money;
            case (int)GlobalDef.MoneyType.MONEY_JIEJI:
                return jieji_money;
            default:
                Debuger.Log("Have not this money! type: " + type);
                break;
        }
        return 0;
    }

    public float getPercentByEXP()
    {
        int tempFull = expFull;

        // Float division of current exp by the level's requirement: 150 of 600 gives 0.25. A zero
        // requirement gives infinity or NaN rather than an exception.
        return (exp * 1.0f) / tempFull;
    }

    private void OnApplicationPause(bool pauseStatus)
    {
    }

    public void UpdateStaminaInfo()
    {
        // Refreshes the stamina cap from the hero level, and the daily buy limits for stamina and
        // gold from the player's VIP row.
        staminaInfo.maxLimit = StaticLead_level.Instance().getInt(level, "max_energy");
        staminaInfo.boughtCountLimit = VipDataManager.staticData.getInt((int)vipLevel, "buy_stamina_num");

        goldInfo.boughtCountLimit = VipDataManager.staticData.getInt((int)vipLevel, "buy_money_num");
    }
    public bool HasDiamondBuyStamina()
    {
        return (int)diamond >= staminaInfo.price;
    }

    public void BuyStaminaSuccess()
    {
        // Adds the bundle size through the stamina setter; this method does not spend diamonds or
        // check the cap.
        stamina += staminaInfo.staminaCountByOnce;
    }

    void Update()
    {
        // Counts down the stamina timer by frame time only while stamina is below
        // staminaInfo.maxLimit and time remains; this method never adds stamina.
        if ((int)stamina >= staminaInfo.maxLimit)
        {
            return;
        }

        if (staminaInfo.durationTime <= 0)
        {
            return;
        }

        staminaInfo.durationTime -= Time.deltaTime;
    }

    void OnDestroy()
    {
    }

    /// <summary>
    /// Applies the effect volume to the global AudioListener at once and saves it, so
    /// setDefaultVolume can restore it later.
    /// </summary>
    public void setMusicVolume(float volome)
    {
        soundVolome = volome;
        AudioListener.volume = soundVolome;

        string path = UserDataDef.UserProName[(int)(GlobalDef.UserPro.PRO_SOUND_VOLOME)];
        PlayerPrefsX.SetFloat(path, (float)soundVolome);
    }

    public void setDefaultVolume()
    {
        // Reloads both saved volumes from PlayerPrefsX and applies them, the background one only
        // if a BackGroundSoundManager exists in the scene.
        string path = UserDataDef.UserProName[(int)(GlobalDef.UserPro.PRO_SOUND_VOLOME)];
        soundVolome = PlayerPrefsX.GetFloat(path);
        AudioListener.volume = soundVolome;

        path = UserDataDef.UserProName[(int)(GlobalDef.UserPro.PRO_BACK_GROUND_SOUND_VOLOME)];
        backGroundVolome = PlayerPrefsX.GetFloat(path);
        BackGroundSoundManager tBGM = (BackGroundSoundManager)FindObjectOfType(typeof(BackGroundSoundManager));
        if (tBGM != null) {
            tBGM.setVolume((float)backGroundVolome);
        }
    }

    public void setBackGroundMusicVolume(float volome)
    {
        backGroundVolome = volome;

        string path = UserDataDef.UserProName[(int)(GlobalDef.UserPro.PRO_BACK_GROUND_SOUND_VOLOME)];
        PlayerPrefsX.SetFloat(path, (float)backGroundVolome);

        // Uses BackGroundSoundManager's static SetVolume, whereas setDefaultVolume and CloseVolume
        // look up a scene instance.
        BackGroundSoundManager.SetVolume((float)backGroundVolome);
    }

    //恢复音量设置
    public void ResumeVolume()
    {
        // Works as the undo for CloseVolume, because CloseVolume mutes without saving, so the
        // saved volumes are still there.
        setDefaultVolume();
    }

    //关闭音效
    public void CloseVolume()
    {
        // Mutes effects and background music at runtime only; nothing is written to PlayerPrefsX.
        AudioListener.volume = 0;
        BackGroundSoundManager tBGM = (BackGroundSoundManager)FindObjectOfType(typeof(BackGroundSoundManager));
        if (tBGM != null)
        {
            tBGM.setVolume(0);
        }
    }
    public int GetLotteryNeedFreeTime()
    {
        // The cooldown between free draws, read from global parameter 850007 and compared in
        // seconds-style timestamp units by CheckGeneralLotteryFreeTime.
        int needFreeTime = StaticGlobal_parameter.Instance().getInt(850007, "parameter");
        return needFreeTime;
    }

    /// <summary>
    /// Looks up "extraction_num" in the VIP row for the player's level; a level past the last row
    /// index (num() - 1) uses the last row instead. With 9 rows, VIP 12 reads row 8.
    /// </summary>
    public int GetLotteryFreeCount()
    {
        int vipLvl = vipLevel;
        int lotteryFreeCount = 0;
        int vipLevelNum = VipDataManager.staticData.num() - 1;
        if (vipLvl <= vipLevelNum)
        {
            lotteryFreeCount = VipDataManager.staticData.getInt(vipLvl, "extraction_num");
        }
        else
        {
            lotteryFreeCount = VipDataManager.staticData.getInt(vipLevelNum, "extraction_num");
        }
        return lotteryFreeCount;
    }
    public bool bIsGeneralLotteryFreeStateDirty { get; set; }
    /// <summary>
    /// 是否刷新了免费计时
    /// </summary>
    public bool bNeedUpdateGeneralLotteryFree { get; set; }
    /// <summary>
    /// Both checks must pass: the player has free draws left today and the cooldown since the last
    /// free draw has run out.
    /// </summary>
    public bool CheckGeneralLotteryCanFree()
    {
        bool bCanFree = false;
        bool bHaveFreeCount = CheckGeneralLotteryFreeCount();//是否有免费次数
        if(bHaveFreeCount)
        {
            bool bCoolDone = CheckGeneralLotteryFreeTime();//是否冷却时间已过
            if (bCoolDone)
            {
                bCanFree = true;
            }
        }

        return bCanFree;
    }

    public bool CheckGeneralLotteryFreeDateStamp()
    {
        // Compares today's date string with the stored one. On a new day it stores today, resets
        // the free draw data and saves it, then returns true so callers know a reset happened.
        string todayTimeStr = GlobalFunc.getTodayTimeStr();
        bool bTimeStampChanged = (todayTimeStr != lotteryDateStampStr);
        if (bTimeStampChanged)
        {
            lotteryDateStampStr = todayTimeStr;
            ResetLotteryDataStamp();
            LocalData.instance().saveDataByType(GlobalDef.UserPro.PRO_ONEFREE_TIME);
        }
        return bTimeStampChanged;
    }
    public bool CheckGeneralLotteryFreeCount()
    {
        int usedGeneralLotteryFreeCount = lotteryUsedFreeCount;
        int maxFreeCount = GetLotteryFreeCount();//vip
        // With 1 free draw used and a VIP allowance of 3 this is true; with 3 used it is false.
        bool bHaveFreeCount = (usedGeneralLotteryFreeCount < maxFreeCount);
        return bHaveFreeCount;
    }
    public bool CheckGeneralLotteryFreeTime()
    {
        long curTime = GlobalFunc.getNowTimestamp();//当前时间
        long needFreeTime = lotteryOneFreeTime;//上一次免费时间
        // After ResetLotteryDataStamp the stored time is 0, so the elapsed value equals the
        // current timestamp and the cooldown counts as done.
        long cooldown = (curTime - needFreeTime);
        int needCoolDown = GetLotteryNeedFreeTime();
        bool bCoolDone = (cooldown >= needCoolDown);
        return bCoolDone;
    }
    /// <summary>
    /// Clears today's free draw usage and last free time, and raises both flags so UI watching them
    /// refreshes; callers save it afterwards if needed.
    /// </summary>
    public void ResetLotteryDataStamp()
    {
        bNeedUpdateGeneralLotteryFree = true;
        bIsGeneralLotteryFreeStateDirty = true;
        lotteryUsedFreeCount = 0;
        lotteryOneFreeTime = 0;
    }

    /// <summary>
    /// 玩家今日掉落的钻石数量
    /// </summary>
    /// <returns></returns>
    public int dailyDiamondDropCount{get;set;}
    /// <summary>
    /// 玩家藏宝洞掉落钻石上限
    /// </summary>
    /// <returns></returns>
    public int dailyDiamondDropMax { get; set; }
    //本地读取玩家的每日时间戳
    public void LoadDailyTimeStamp()
    {
        // A stored timestamp is simply loaded. On a first run with no key, today is stored and the
        // full daily refresh runs at once. In both cases the drop counts and herb ID are loaded
        // afterwards.
        string key = UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_DAILY_TIME_STAMP];
        if (PlayerPrefsX.hasKey(key))
        {
            g_DailyTimeStamp = PlayerPrefsX.GetString(key, string.Empty);
        }
        else 
        { 
            UpdateLocalDailyTimeStamp();
            RefreshDailyTimeStamp();
        }
        InitDailyDiamondDrop();
    }

    //检测玩家日期刷新
    public void CheckLocalDailyTimeStamp()
    {
        // Only detects a change of day and asks the server through HttpMsgHandler; it updates
        // neither g_DailyTimeStamp nor any counters.
        string todayStr = GlobalFunc.getTodayTimeStr();
        Debug.Log("CheckLocalDailyTimeStamp : "+"today = "+todayStr+", g_DailyTimeStamp = "+g_DailyTimeStamp);
        if (string.Compare(todayStr, g_DailyTimeStamp) != 0)
        {
            Debug.Log("SendDailyTimeStampReq");
            HttpMsgHandler.SendDailyTimeStampReq();
        }
    }

    //更新本地时间戳
    public void UpdateLocalDailyTimeStamp()
    {
        // Stores today's date string and saves it at once, so a restart on the same day sees no
        // change of date.
        g_DailyTimeStamp = GlobalFunc.getTodayTimeStr();
        SaveLocalDailyTimeStamp();
    }

    //保存到本地
    public void SaveLocalDailyTimeStamp()
    {
        string key = UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_DAILY_TIME_STAMP];
        PlayerPrefsX.SetString(key, g_DailyTimeStamp);
        GlobalFunc.SaveData();
    }

    //刷新日期数据
    public void RefreshDailyTimeStamp()
    {
        // Each reset step has its own try block, so a step that throws is skipped and the rest
        // still run. The start and end markers in the refresh log show which step stopped early.
        // Each manager must already exist when this runs.
        GlobalData.AddDailyRefreshLog("刷新每日开始");

        try
        {
            GlobalData.AddDailyRefreshLog("刷新免费抽卡 start");
            //免费抽卡
            ResetLotteryDataStamp();
            LocalData.instance().saveDataByType(GlobalDef.UserPro.PRO_ONEFREE_TIME);
            GlobalData.AddDailyRefreshLog("刷新免费抽卡 end");
        }
        catch (Exception e)
        {
        }

        try
        {
            GlobalData.AddDailyRefreshLog("刷新套装抽取 start");
            //套装
            EquipmentSetManager.instance.ResetDailySet();
            GlobalData.AddDailyRefreshLog("刷新套装抽取 end");
        }
        catch (Exception e)
        {
        }


        try
        {
            GlobalData.AddDailyRefreshLog("刷新每日任务 start");
            //每日任务
			DailyTaskDataManager.instance.MakeNewTaskList();
            GlobalData.AddDailyRefreshLog("刷新每日任务 end");
        }
        catch (Exception e)
        {
        }


        try
        {
            GlobalData.AddDailyRefreshLog("刷新PVP神秘商城 start");
            //PVP 商店
            PVPShopManager.instance.ResetShop(false);
            GlobalData.AddDailyRefreshLog("刷新PVP神秘商城 end");
        }
        catch (Exception e)
        {
        }

        try
        {
            GlobalData.AddDailyRefreshLog("刷新PVP挑战次数 start");
            //pvp 次数
            if (PVPRankData._instance)
            {
                PVPRankData._instance.Refresh();
            }
            GlobalData.AddDailyRefreshLog("刷新PVP挑战次数 end");
        }
        catch (Exception e)
        {
        }



        //10,刷新无尽模式次数

        try
        {
            GlobalData.AddDailyRefreshLog("刷新无尽模式次数 start");
            EndLessManager.instance.Reset();
            GlobalData.AddDailyRefreshLog("刷新无尽模式次数 end");
        }
        catch (Exception e)
        {
        }

        try
        {
            GlobalData.AddDailyRefreshLog("刷新远征 start");
            //11，刷新远征任务
            FortressTaskManager.instance.ResetTasks();
            GlobalData.AddDailyRefreshLog("刷新远征 end");
        }
        catch (Exception e)
        {
        }
        try
        {
            GlobalData.AddDailyRefreshLog("刷新每日曲玉掉落计数 start");
            //12，药水计数刷新
            dailyDiamondDropCount = 0;
            for (int i = 0; i < (int)GlobalDef.GlobalMedicineDef.GLOBAL_MEDICINE_MAX; ++i)
            {
                dailyMedicineDropCount[i] = 0;
            }
            SaveDailyDiamondDrop();
            GlobalData.AddDailyRefreshLog("刷新每日曲玉掉落计数 end");
        }
        catch (Exception e)
        {
        }

        try
        {
            GlobalData.AddDailyRefreshLog("刷新聚宝盆 start");
			//13
		    CornucopiaGiftBagModel.instance.Reset();
            GlobalData.AddDailyRefreshLog("刷新聚宝盆 end");
        }
        catch(Exception e)
        {
        }

	    try{
            GlobalData.AddDailyRefreshLog("刷新每日6元超值礼包 start");
			//14 
	        Daily6GiftBagModel.instance.Reset();
            GlobalData.AddDailyRefreshLog("刷新每日6元超值礼包 end");
	    }catch(Exception e)
        {
        }


        try
        {
            GlobalData.AddDailyRefreshLog("刷新首充奖励 start");
            //15
            FirstChargeGiftManager.instance.Next();
            GlobalData.AddDailyRefreshLog("刷新首充奖励 end");
        }
        catch(Exception e)
        {
        }



        try
        {
            GlobalData.AddDailyRefreshLog("刷新每日仙药抽奖 start");
            //17 刷新每日仙药抽奖
            ResetLotteryMedicineID();
            GlobalData.AddDailyRefreshLog("刷新每日仙药抽奖 end");

        }catch(Exception e)
        {
        }


        try
        {
            GlobalData.AddDailyRefreshLog("刷新街机模式每日首次免币 start");
            //18 是否刷新街机模式免币第一次
            SetJiejiIsFree(true);
            GlobalData.AddDailyRefreshLog("刷新街机模式每日首次免币 end");
        }
        catch(Exception e)
        {
        }



        try
        {
            GlobalData.AddDailyRefreshLog("刷新精英关卡每日征收 start");
            //19 刷新精英关卡每日征收计数
            m_dungeonMng.ResetDaily();
            GlobalData.AddDailyRefreshLog("刷新精英关卡每日征收 end");
        }
        catch(Exception e)
        {
        }



        try
        {
            GlobalData.AddDailyRefreshLog("刷新精力值 start");
            //20 刷新精力
            ResetStamina();
            GlobalData.AddDailyRefreshLog("刷新精力值 end");
        }
        catch(Exception e)
        {
        }

        try
        {
            GlobalData.AddDailyRefreshLog("刷新商城每日购买上限 start");
            //20 刷新商城每日购买上限
            ShopManager.instance.ResetDailyBoughtCount();
             GlobalData.AddDailyRefreshLog("刷新商城每日购买上限 end");
        }
        catch(Exception e)
        {
        }


        try
        {
            GlobalData.AddDailyRefreshLog("刷新点将台每日购买上限 start");
            //20 刷新点将台每日购买上限 
            ResetLotteryDailyCount();
            // Passes true so the zeroed counts are flushed to storage straight away.
            SaveLotteryDailyCount(true);
            GlobalData.AddDailyRefreshLog("刷新点将台每日购买上限 end");
        }
        catch(Exception e)
        {
        }


        //20 重置每日下载存档
        try
        {
            GlobalData.AddDailyRefreshLog("重置每日下载存档 start");
            // Resets the shared static download counter and saves it through PlayerPrefsX.Save.
            ResetDailyDownloadUserDataCount();
            GlobalData.AddDailyRefreshLog("重置每日下载存档 end");
        }
        catch (Exception e)
        {
        }

        try
        {
            GlobalData.AddDailyRefreshLog("刷新每日掠夺 start");
            PlunderDataManager.instance.RefreshDaily();
            GlobalData.AddDailyRefreshLog("刷新每日掠夺 end");
        }
        catch(Exception e)
        {
        }

        try
        {
            GlobalData.AddDailyRefreshLog("刷新每日视频广告奖励 start");
            AdsManager.instance.Reset();
            GlobalData.AddDailyRefreshLog("刷新每日视频广告奖励 end");
        }
        catch(Exception e)
        {
        }

        GlobalData.AddDailyRefreshLog("刷新每日结束");

    }
    //读取上线获得的钻石值
    public void InitDailyDiamondDrop()
    {
        // The diamond count starts at 0 and is overwritten only if saved. Medicine counts keep
        // their current values when no array is saved; when one is, missing trailing entries
        // become 0.
        dailyDiamondDropCount = 0;
        string key = UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_DAILY_DIAMOND_DROP_COUNT];
        if (PlayerPrefsX.hasKey(key))
        {
            dailyDiamondDropCount = PlayerPrefsX.GetInt(key);
        }

        key = UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_DAILY_MEDICINE_DROP_COUNT];
        if (PlayerPrefsX.hasKey(key))
        {
            int[] dropCountList = PlayerPrefsX.GetIntArray(key);
            for (int i = 0; i < (int)GlobalDef.GlobalMedicineDef.GLOBAL_MEDICINE_MAX; ++i)
            {
                dailyMedicineDropCount[i] = 0;
                if (i < dropCountList.Length)
                {
                    dailyMedicineDropCount[i] = dropCountList[i];
                }
            }
        }

        key = UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_DAILY_MEDICINE_LOTTERY_ID];
        if (PlayerPrefsX.hasKey(key))
        {
            dailyLotteryMedicineID = PlayerPrefsX.GetInt(key);
            // A saved herb ID only needs its probability looked up; without one,
            // ResetLotteryMedicineID rolls a new herb and saves it.
            InitDailyLotteryMedicineProbability();
        }
        else
        {
            ResetLotteryMedicineID();
        }
    }

    //保存到本地
    public void SaveDailyDiamondDrop(bool bWrite = true)
    {
        // Saves the diamond count and the per-medicine counts; pass false to skip the flush when a
        // caller will flush later.
        string key = UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_DAILY_DIAMOND_DROP_COUNT];
        PlayerPrefsX.SetInt(key, dailyDiamondDropCount);
        tmpData.Clear();
        for (int i = 0; i < (int)GlobalDef.GlobalMedicineDef.GLOBAL_MEDICINE_MAX; ++i)
        {
            tmpData.Add(dailyMedicineDropCount[i]);
        }
        key = UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_DAILY_MEDICINE_DROP_COUNT];
        PlayerPrefsX.SetIntArray(key, tmpData.ToArray());
        if (bWrite)
        {
            GlobalFunc.SaveData();
        }
    }

    //检查可掉落的量
    public int CheckDialyDiamondDrop(int _add)
    {
        // Clips a drop so the day's total stays at the cap: count 40, max 50, add 20 gives 10; add
        // 5 gives 5 unchanged.
        int realDrop = _add;
        int result = dailyDiamondDropCount + _add;
        if (result > dailyDiamondDropMax)
        {
            realDrop = dailyDiamondDropMax - dailyDiamondDropCount;
        }
        return realDrop;
    }

    public void AddDialyDiamondDrop(int _add)
    {
        // The caller should pass the clipped amount from CheckDialyDiamondDrop, since this method
        // adds whatever it is given and saves at once.
        dailyDiamondDropCount += _add;
        SaveDailyDiamondDrop();
    }

    /// <summary>
    /// Every field is overwritten only when its key exists, so missing keys keep their current
    /// values. The last free time is saved as a decimal string and parsed back; a parse failure is
    /// caught and leaves the old value. The daily draw counts load last.
    /// </summary>
    public void ReadLotteryData()
    {
        string lotteryNormalCardKey = UserDataDef.UserProName[(int)(GlobalDef.UserPro.PRO_NORMALCARD_TIME)];
        if (PlayerPrefsX.hasKey(lotteryNormalCardKey))
        {
            lotteryNormalCard = PlayerPrefsX.GetInt(lotteryNormalCardKey);
        }

        string lotterySpecialCardKey = UserDataDef.UserProName[(int)(GlobalDef.UserPro.PRO_SPECIALCARD_TIME)];
        if (PlayerPrefsX.hasKey(lotterySpecialCardKey))
        {
            lotterySpecialCard = PlayerPrefsX.GetInt(lotterySpecialCardKey);
        }
     
        string lotteryUsedFreeCountKey = UserDataDef.UserProName[(int)(GlobalDef.UserPro.PRO_ONEFREE_USED_COUNT)];
        if (PlayerPrefsX.hasKey(lotteryUsedFreeCountKey))
        {
            lotteryUsedFreeCount = PlayerPrefsX.GetInt(lotteryUsedFreeCountKey);
        }

        string lotteryDateStampStrKey = UserDataDef.UserProName[(int)(GlobalDef.UserPro.PRO_ONEFREE_TIMESTAMP)];
        if (PlayerPrefsX.hasKey(lotteryDateStampStrKey))
        {
            lotteryDateStampStr = PlayerPrefsX.GetString(lotteryDateStampStrKey, string.Empty);
        }

        string lotteryOneFreeTimeKey = UserDataDef.UserProName[(int)(GlobalDef.UserPro.PRO_ONEFREE_TIME)];
        try
        {
            if (PlayerPrefsX.hasKey(lotteryOneFreeTimeKey))
            {
                string oneFreeTimeString = PlayerPrefsX.GetString(lotteryOneFreeTimeKey, string.Empty);
                if (!string.IsNullOrEmpty(oneFreeTimeString))
                {
                    lotteryOneFreeTime = Convert.ToInt64(oneFreeTimeString);
                }
            }
        }
        catch (Exception e)
        {
        }

        ReadLotteryDailyCount();
    }

    public void SaveLotteryData()
    {
        // Writes the lottery fields in the same keys ReadLotteryData reads, saving the long free
        // time as a string, then the daily counts, and flushes once.
        string lotteryNormalCardKey = UserDataDef.UserProName[(int)(GlobalDef.UserPro.PRO_NORMALCARD_TIME)];
        PlayerPrefsX.SetInt(lotteryNormalCardKey, lotteryNormalCard);

        string lotterySpecialCardKey = UserDataDef.UserProName[(int)(GlobalDef.UserPro.PRO_SPECIALCARD_TIME)];
        PlayerPrefsX.SetInt(lotterySpecialCardKey, lotterySpecialCard);

        string lotteryUsedFreeCountKey = UserDataDef.UserProName[(int)(GlobalDef.UserPro.PRO_ONEFREE_USED_COUNT)];
        PlayerPrefsX.SetInt(lotteryUsedFreeCountKey, lotteryUsedFreeCount);

        string lotteryDateStampStrKey = UserDataDef.UserProName[(int)(GlobalDef.UserPro.PRO_ONEFREE_TIMESTAMP)];
        PlayerPrefsX.SetString(lotteryDateStampStrKey, lotteryDateStampStr);


        string lotteryOneFreeTimeKey = UserDataDef.UserProName[(int)(GlobalDef.UserPro.PRO_ONEFREE_TIME)];
        PlayerPrefsX.SetString(lotteryOneFreeTimeKey, string.Empty + lotteryOneFreeTime);

        SaveLotteryDailyCount();

        GlobalFunc.SaveData();
    }

    public int lotteryNormalDailyCount { get { return m_lotteryNormalDailyCount; } }
    public void AddLotteryNormalDailyCount(int _count) { m_lotteryNormalDailyCount += _count; }
    public int lotterySpecialDailyCount { get { return m_lotterySpecialDailyCount; } }
    public void AddLotterySpecialDailyCount(int _count) { m_lotterySpecialDailyCount += _count; }
    public int lotteryEquipmentDailyCount { get { return m_lotteryEquipmentDailyCount; } }
    public void AddLotteryEquipmentDailyCount(int _count) { m_lotteryEquipmentDailyCount += _count; }

    //清空当日计数
    public void ResetLotteryDailyCount()
    {
        // Clears in memory only; SaveLotteryDailyCount must follow for the reset to persist.
        m_lotteryNormalDailyCount = 0;
        m_lotterySpecialDailyCount = 0;
        m_lotteryEquipmentDailyCount = 0;
    }

    private const string LOTTERY_NORMAL_DAILY_COUNT = "LOTTERY_NORMAL_DAILY_COUNT";
    private const string LOTTERY_SPECIAL_DAILY_COUNT = "LOTTERY_SPECIAL_DAILY_COUNT";
    private const string LOTTERY_EQUIPMENT_DAILY_COUNT = "LOTTERY_EQUIPMENT_DAILY_COUNT";
    public void ReadLotteryDailyCount()
    {
        // Counts are zeroed first, so a missing key, empty string or JSON that fails to parse
        // leaves all three at 0.
        ResetLotteryDailyCount();
        try
        {
            string keyStr = UserDataDef.UserProName[(int)(GlobalDef.UserPro.PRO_LOTTERY_DAILY_COUNT)];
            if (PlayerPrefsX.hasKey(keyStr))
            {
                string countStr = PlayerPrefsX.GetString(keyStr, string.Empty);
                if (!string.IsNullOrEmpty(countStr))
                {
                    JSONNode rootNode = JSON.Parse(countStr);
                    JSONClass root = rootNode.AsObject;

                    m_lotteryNormalDailyCount = root[LOTTERY_NORMAL_DAILY_COUNT].AsInt;
                    m_lotterySpecialDailyCount = root[LOTTERY_SPECIAL_DAILY_COUNT].AsInt;
                    m_lotteryEquipmentDailyCount = root[LOTTERY_EQUIPMENT_DAILY_COUNT].AsInt;
                }
            }
        }
        catch (Exception e)
        {
        }
    }
    public void SaveLotteryDailyCount(bool bSave = false)
    {
        string keyStr = UserDataDef.UserProName[(int)(GlobalDef.UserPro.PRO_LOTTERY_DAILY_COUNT)];
        // Packs the three counts into one JSON object, for example
        // {"LOTTERY_NORMAL_DAILY_COUNT":2,...}, under a single key. The flush to storage is
        // optional.
        JSONClass ta = new JSONClass();
        ta.Add(LOTTERY_NORMAL_DAILY_COUNT, new JSONData((int)m_lotteryNormalDailyCount));
        ta.Add(LOTTERY_SPECIAL_DAILY_COUNT, new JSONData((int)m_lotterySpecialDailyCount));
        ta.Add(LOTTERY_EQUIPMENT_DAILY_COUNT, new JSONData((int)m_lotteryEquipmentDailyCount));
        PlayerPrefsX.SetString(keyStr, ta.ToString());

        if(bSave)
        {
            GlobalFunc.SaveData();
        }
    }

    public int getAddProNum(int idx)
    {
        // Bonus equals the per-unit "attribute1" of the medicine's StaticPotion row times the
        // amount used: a unit of 5 with 3 used gives 15. Out-of-range indexes give 0.
        if (idx < 0 || idx >= usedMedicineNum.Length)
            return 0;
        int addPro = (int)(GlobalData.FUNCTION_MEDICINE_ID[idx]);
        int unitAdd = StaticPotion.Instance().getInt(addPro, "attribute1");//每枚丹药的属性加成
        
        return unitAdd * (int)usedMedicineNum[idx];
    }

    private Dictionary<GlobalDef.NewHeroProperty, int> m_addProDict = new Dictionary<GlobalDef.NewHeroProperty, int>();
    public Dictionary<GlobalDef.NewHeroProperty, int> GetAddProDict()
    {
        // The same dictionary is cleared and refilled on each call, so a caller that keeps the
        // reference sees it change on the next call.
        m_addProDict.Clear();

        // Index 0 feeds attack, 1 defence and 2 HP; other medicine indexes are not part of the
        // bonus.
        int addNum = getAddProNum(0);
        AddValueToProDict(GlobalDef.NewHeroProperty.PRO_ATTACK_INIT, addNum);

        addNum = getAddProNum(1);
        AddValueToProDict(GlobalDef.NewHeroProperty.PRO_DEF_INIT, addNum);

        addNum = getAddProNum(2);
        AddValueToProDict(GlobalDef.NewHeroProperty.PRO_HP, addNum);

        return m_addProDict;
    }

    private void AddValueToProDict(GlobalDef.NewHeroProperty tp, int value)
    {
        if (m_addProDict.ContainsKey(tp))
        {
            m_addProDict[tp] += value;
        }
        else
        {
            m_addProDict.Add(tp, value);
        }
    }

    public void setMedicineNum(int[] have, int[] used)
    {
        // Both arrays must hold at least GLOBAL_MEDICINE_MAX entries, or indexing throws.
        for (int i = 0; i < (int)GlobalDef.GlobalMedicineDef.GLOBAL_MEDICINE_MAX; ++i)
        {
            haveMedicineNum[i] = have[i];
            usedMedicineNum[i] = used[i];
        }
    }

    public int getMaxNumByIdx(int idx)
    {
        if (idx < 0 || idx > 2)
            return 0;
        // Only indexes 0 to 2 are valid; the cap is read from global parameter 850099 plus the
        // index.
        return StaticGlobal_parameter.Instance().getInt(850099 + idx, "parameter");
    }

    public void AddUsedMedicineByIdx(int idx, int add)
    {
        if (idx < 0 || idx > 2)
            return;
        int maxNum = getMaxNumByIdx((int)idx);
        // Use is capped: used 8, add 5, cap 10 stores 10.
        if (usedMedicineNum[idx] + add > maxNum)
        {
            usedMedicineNum[idx] = maxNum;
        }
        else
        {
            usedMedicineNum[idx] += add;
        }
    }

    private void addNumByIdx(int idx, int value)
    {
        if (idx < 0 || idx > 2)
            return;
        haveMedicineNum[idx] += value;
    }

    public int GetMedicineNum(int idx)
    {
        // No bounds check, so an index outside the array throws.
        return haveMedicineNum[idx];
    }

    public void AddMedicineByID(int _id, int _add)
    {
        // Finds the first slot whose configured ID matches and adds to it; an unknown ID changes
        // nothing.
        for (int i = 0; i < (int)GlobalDef.GlobalMedicineDef.GLOBAL_MEDICINE_MAX; ++i)
        {
            if (_id == (int)GlobalData.FUNCTION_MEDICINE_ID[i])
            {
                addNumByIdx(i, _add);
                break;
            }
        }
    }

    public void AddDialyMedicineDrop(int idx,int _add)
    {
        // The stock change is ignored for indexes outside 0 to 2, but the daily drop count is
        // updated for any index the array holds.
        addNumByIdx(idx, _add);
        dailyMedicineDropCount[idx] += _add;
    }

    /// <summary>
    /// Rolls 0–9999 against cumulative probabilities and skips yesterday's herb. If nothing
    /// matches, it falls back to the first medicine ID.
    /// </summary>
    private void ResetLotteryMedicineID()
    {
        //保存上次随机到的参数
        int lastRan = dailyLotteryMedicineID;

        dailyLotteryMedicineID = (int)GlobalData.FUNCTION_MEDICINE_ID[0];
        // For example, with chances 5000, 3000 and 2000 and yesterday's herb in slot 1, a roll of
        // 6200 passes slot 0 (cumulative 5000), is below slot 1's 8000 but skips it, and lands on
        // slot 2.
        int ran = UnityEngine.Random.Range(0, 10000);
        int tmepChance = 0;
        // The default ID set before the loop is not compared with yesterday's herb.
        for (int i = 0; i < (int)GlobalDef.GlobalMedicineDef.GLOBAL_MEDICINE_MAX; ++i)
        {
            tmepChance += (int)GlobalData.FUNCTION_MEDICINE_LOTTERY_PROBABILITY[i];
            if (ran < tmepChance && lastRan != (int)GlobalData.FUNCTION_MEDICINE_ID[i])
            {
                //获得药草ID
                dailyLotteryMedicineID = (int)GlobalData.FUNCTION_MEDICINE_ID[i];
                break;
            }
        }
        //重置药草概率
        InitDailyLotteryMedicineProbability();
        // Saves straight away with a flush, so the chosen herb survives a restart on the same day.
        SaveLotteryMedicineID();
    }

    /**
         * 保存今日药草抽取的ID
         * @param save	是否写入
         * 
     */
    public void SaveLotteryMedicineID(bool bWrite = true)
    {
        // Stores only the ID; the probability is rebuilt from it by
        // InitDailyLotteryMedicineProbability on load.
        string key = UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_DAILY_MEDICINE_LOTTERY_ID];
        //记录id
        PlayerPrefsX.SetInt(key, dailyLotteryMedicineID);
        if (bWrite)
        {
            GlobalFunc.SaveData();
        }
    }

    /**
         * 初始化玩家当天药草的几率
     */
    private void InitDailyLotteryMedicineProbability()
    {
        //检验玩家当天药草概率
        for (int i = 0; i < GlobalData.FUNCTION_MEDICINE_ID.Length; i++)
        {
            // Finds the herb's slot by ID and takes the probability at that slot; if no ID
            // matches, the previous probability stays.
            int id = (int)GlobalData.FUNCTION_MEDICINE_ID[i];
            if (id == dailyLotteryMedicineID)
            {
                dailyLotteryMedicineProbability = (int)GlobalData.MEDICINE_LOTTERY_DAILY_PROBABILITY[i];
                break;
            }
        }
    }

    /**
         * 读取本地的记录数据
     */
    public void ReadMedicineData()
    {
        // Both arrays are loaded only when both keys exist, so they never come from different
        // saves; experience medicines load next in either case.
        if (PlayerPrefsX.hasKey(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_HAVE_MEDICINE_NUM]) &&
            PlayerPrefsX.hasKey(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_USED_MEDICINE_NUM]))
        {
            int[] have = PlayerPrefsX.GetIntArray(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_HAVE_MEDICINE_NUM]);
            int[] used = PlayerPrefsX.GetIntArray(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_USED_MEDICINE_NUM]);
            setMedicineNum(have, used);
        }

        ReadExpMedicineData();
    }

    public void SaveMedicineData()
    {
        // Writes both arrays, then flushes.
        PlayerPrefsX.SetIntArray(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_HAVE_MEDICINE_NUM], haveMedicineNum);
        PlayerPrefsX.SetIntArray(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_USED_MEDICINE_NUM], usedMedicineNum);

        GlobalFunc.SaveData();
    }

    private Dictionary<int, int> m_expMedicineList = new Dictionary<int, int>();
    public void AddExpMedicine(int _id, int _count)
    {
        // Counts build up per ID, so loading a saved list with a repeated ID adds the counts
        // together.
        if (m_expMedicineList.ContainsKey(_id))
        {
            m_expMedicineList[_id] += _count;
        }
        else
        {
            m_expMedicineList.Add(_id, _count);
        }
    }

    public void UseExpMedicine(int _id, int _count)
    {
        // Unknown IDs are ignored and the count never drops below 0: 3 minus 5 leaves 0.
        if (m_expMedicineList.ContainsKey(_id))
        {
            m_expMedicineList[_id] -= _count;
            if (m_expMedicineList[_id] < 0)
            {
                m_expMedicineList[_id] = 0;
            }
        }
    }

    public int GetExpMedicineCount(int _id)
    {
        int ret = 0;
        if (m_expMedicineList.ContainsKey(_id))
        {
            ret = m_expMedicineList[_id];
        }
        return ret;
    }

    public void ReadExpMedicineData()
    {
        // Clears first, then rebuilds from a JSON array of objects with "id" and "count"; an entry
        // without "id" is skipped and a missing "count" counts as 0.
        m_expMedicineList.Clear();

        string key = UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_HAVE_EXP_MEDICINE_NUM];
        if (PlayerPrefsX.hasKey(key))
        {
            string expMedicineListStr = PlayerPrefsX.GetString(key, string.Empty);
            JSONNode node = JSON.Parse(expMedicineListStr);
            if (node != null)
            {
                JSONArray arrayInfo = node.AsArray;
                if (arrayInfo != null)
                {
                    for (int i = 0; i < arrayInfo.Count; ++i)
                    {
                        if (arrayInfo[i] != null)
                        {
                            JSONNode objInfo = arrayInfo[i].AsObject;
                            if (objInfo != null && objInfo["id"] != null)
                            {
                                int id = objInfo["id"].AsInt;
                                int count = 0;
                                if (objInfo["count"] != null)
                                {
                                    count = objInfo["count"].AsInt;
                                }
                                AddExpMedicine(id, count);
                            }
                        }
                    }
                }
            }
        }
    }

    public void SaveExpMedicineData()
    {
        // Writes the same array-of-objects shape that ReadExpMedicineData reads, then flushes.
        JSONArray arrayInfo = new JSONArray();

        foreach (KeyValuePair<int, int> kv in m_expMedicineList)
        {
            JSONClass jc = new JSONClass();
            jc.Add("id", new JSONData(kv.Key));
            jc.Add("count", new JSONData(kv.Value));
            arrayInfo.Add(jc);
        }

        string key = UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_HAVE_EXP_MEDICINE_NUM];
        PlayerPrefsX.SetString(key, arrayInfo.ToString());

        GlobalFunc.SaveData();
    }

    public void SetJiejiIsFree(bool b)
    {
        // Saved and flushed at once, so the daily free flag survives a restart.
        jieji_isfree = b;
        PlayerPrefsX.SetBool(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_JIEJI_FREE], jieji_isfree);
        GlobalFunc.SaveData();
    }


    public int vipLevelUpNumber;
    //初始化，游戏开始时调用
    public void ResetStamina(bool bForce = false)
    {
        // Without force, stamina is only raised to the cap, so 150 with a cap of 100 stays 150;
        // with force it becomes 100. The value is written to PlayerPrefsX but not flushed here.
        if (bForce || stamina < staminaLimit)
        {
            stamina = staminaLimit;
        }

        PlayerPrefsX.SetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_STAMINA], stamina);
    }
    //增加精力，这部分代码如果用，需要真正开启增加精力的地方
    //@value 是往回弹的数量，例如五分钟一个精力，但是登录游戏了，那么将导致五分钟过去了一个精力，那么就要回弹所有时间，用综合时间来算作弊
    //@value 不需要回弹时要设0
    public bool CanAddStamina(int value)
    {
        // True while the result stays at or below the cap: 95 plus 5 with a cap of 100 is allowed,
        // plus 6 is not.
        bool exp = true;
        if (mSta + value > staminaLimit)
            exp = false;
        return exp;
    }

    public bool CanAddStaminaByMail(int value)
    {
        // Ignores value and only checks that stamina is below the cap, so mail can push stamina
        // past it.
        bool exp = false;
        if (mSta < staminaLimit)
            exp = true;
        return exp;
    }
    //扣除精力，在pvp和精英关卡的时候调用
    public bool CanSubStamina(int value)
    {
        // True when enough stamina remains: 3 minus 3 is allowed, 3 minus 4 is not.
        bool exp = true;
        if (mSta - value < 0)
            exp = false;
        return exp;
    }

    /// <summary>
    /// Static, so the count is shared by the whole process rather than stored on the pooled
    /// component.
    /// </summary>
    private static ObscuredInt s_dailyDownloadUserDataCount = 0;    //每日下载玩家存档次数
    public static int dailyDownloadUserDataCount { get { return s_dailyDownloadUserDataCount; } }
    public static void ReadDailyDownloadUserDataCount()
    {
        s_dailyDownloadUserDataCount = 0;
        string key = UserDataDef.UserProName[(int)(GlobalDef.UserPro.PRO_USER_DATA_DAILY_DOWNLOAD_COUNT)];
        if (PlayerPrefsX.hasKey(key))
        {
            s_dailyDownloadUserDataCount = PlayerPrefsX.GetInt(key);
        }
    }
    public static void SaveDailyDownloadUserDataCount()
    {
        string key = UserDataDef.UserProName[(int)(GlobalDef.UserPro.PRO_USER_DATA_DAILY_DOWNLOAD_COUNT)];
        PlayerPrefsX.SetInt(key, s_dailyDownloadUserDataCount);
        // Flushes through PlayerPrefsX.Save directly instead of GlobalFunc.SaveData.
        PlayerPrefsX.Save();
    }
    public static void AddDailyDownloadUserDataCount()
    {
        // Counts one download and saves at once, so the count survives a restart.
        ++s_dailyDownloadUserDataCount;
        SaveDailyDownloadUserDataCount();
    }
    public static void ResetDailyDownloadUserDataCount()
    {
        s_dailyDownloadUserDataCount = 0;
        SaveDailyDownloadUserDataCount();
    }
}
