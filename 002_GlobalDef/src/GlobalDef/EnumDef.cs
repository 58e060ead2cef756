/*
 * Declares the shared enums of the static partial class GlobalDef: identifiers for UI windows,
 * numeric codes for unit status effects, keys for stored user properties, kinds of hit feedback,
 * and eight screen positions. There is no logic here, only constants. Most members take implicit
 * values that count up by one from the previous member, so a member's number depends on where it
 * sits in the list. Inserting or reordering members shifts every later number, while appending at
 * the end of a list keeps existing numbers stable.
 */
using UnityEngine;

public static partial class GlobalDef
{
    /// <summary>
    /// Window identifiers; UI_NOT_OPEN is fixed at -1 and UI_NORMAL at 0, and every later member is
    /// one more than the one above it, so UI_SHOP is 1, UI_MAIL is 2 and UI_TRAIN is 3.
    /// </summary>
    public enum UIState
    {
        UI_NOT_OPEN     = -1,
        UI_NORMAL       = 0,
        UI_SHOP,
        UI_MAIL,
        UI_TRAIN,
        UI_ACHIEVEMENT,         //成就
        UI_DAILYSIGN_WINDOW,
        UI_ACTIVITY,
        UI_TASK_WINDOW,         //任务
        UI_EQUIPMENTSYS_WINDOW,
        UI_HEROSYS_WINDOW,
        UI_AREAN_RANK_LIST,     //点将
        UI_TAKE_CARD_WINDOW,
        UI_USERINFO_WINDOW,
        UI_GM_WINDOW,          //GM命令
        UI_GENERAL_WINDOW,     //英雄
        UI_GENERAL_LOTTERY_WINDOW,   //抽武将
        UI_VIP,
        UI_FORTRESS_WINDOW,
        UI_DAILY_TASK_WINDOW,
        UI_SKILL_UPGRADE,
        UI_ENDLESS_ENTER,      //无尽模式次数购买
        UI_LIEUTCARD,    
        UI_SHOP_GOLD,
        UI_SHOP_DIMAOND,
        UI_SIGNIN,      //奏章签到
        UI_SHOP_GIFTBAG,
        UI_ACCOUNT,     //账号绑定界面
        UI_STAR_AWARD,  //副本额外奖励
        UI_GOD_EQUIP,     //武圣之印（神装）汇总
        UI_LEVEL_GIFT,    //等级礼包
        UI_GIFT_1,        //一生一次礼包
        UI_GIFT_2,        //每日限购礼包（消耗钻石）
        UI_GIFT_3,        //每日超值礼包（256）
        UI_GIFT_4,        //滚服超值礼包（4688）
        UI_GIFT_5,        //每日天降横财（512）
        UI_GIFT_6,        //限时英雄礼包128（未开放）
        UI_NOTICE,        //公告界面
        UI_SHOP_GODGENERAL, //商城武将页面（点将券界面）
        UI_PVP,           //竞技场界面
        UI_PVP_LEVELUP,   //竞技场升级结算界面
        UI_Fashion,     //英雄时装页面
        UI_FIRST_CHARGE, //首次充值
        UI_OPTION, //游戏内部设置界面
        UI_DIAMOND_CARD, //成长基金界面
        UI_CUSTOM,   //客服通信界面
        UI_JIEJI_MANAGER,   //结义管理界面
        UI_HEAD_SETTING,   //玩家头像设置界面
        UI_PLUNDER,       //掠夺关卡界面
        UI_ACCOUNT_SAVE,  //账户绑定界面
        UI_COMING_SOON,
        UI_START,
        UI_SHOP_FRIEND_MONEY,
        UI_SHOP_FRIEND_GOLDEN,
        /// <summary>
        /// C# names are case-sensitive, so UI_SETTING (53) and UI_Setting (65) are two separate
        /// members with different values.
        /// </summary>
        UI_SETTING,
        UI_PRACTICE,
        UI_LIEUT_ATTRIBUTE,
        UI_LIEUT_RANK,
        UI_LIEUT_EQUIP,
        UI_LIEUT_SKILL,
        UI_GENERAL_INFO,
        UI_GENERAL_SUMMON,
        UI_SKILL_WND,
        UI_ENDLESS,
        UI_MANAGE,
        UI_DIAMOND_NOTENOUGH,
        UI_Setting,
        UI_ArcadeRank,
        UI_CUSTOME_FACE,
        UI_ACCOUNT_DATA,
        /// <summary>
        /// MAX counts the members from UI_NORMAL through UI_ACCOUNT_DATA: UI_ACCOUNT_DATA is 68, so
        /// MAX is 69, which makes it usable as an array length indexed by window id; UI_NOT_OPEN
        /// (-1) falls outside that range.
        /// </summary>
        MAX
    }
    /// <summary>
    /// Status effect codes are written out explicitly and run without gaps from 100 to 145, so
    /// reordering lines does not change any code; a new effect needs its own unused number, and the
    /// next free one after the list is 146.
    /// </summary>
    public enum UnitState
    {
        State_IngoreDefense = 100,
        State_ReflectDamage = 101,
        State_Silent = 102,
        State_Shackles = 103,
        State_ImmuneAllDamage = 104,
        State_Vertigo = 105,
        State_DoubleDamage = 106,
        State_DoubleManaPoint = 107,
        State_UpDamage = 108,
        State_Charm = 109,
        State_SkillDamageUp = 110,
        State_AllDamageUp = 111,
        State_DelSkillCd = 112,
        State_AtackCombosOne = 113,
        State_HardStraight = 114,
        State_CriticalCertain = 115,
        State_AddAttackByHp = 116,
        State_ShieldBoom = 117,
        State_CumulativeThreeAtk = 118,
        State_ReflectDamageAddHp = 119,
        State_SkillNotUseMp = 120,
        State_ChangeModelSize = 121,
        State_IngoreMagicDefense = 122,
        State_SuckBlood = 123,
        State_Shield = 124,
        State_MagicShield = 125,
        State_AllShield = 126,
        State_Sneer = 127,
        State_AddSkillLevel = 128,
        State_HitAddBlood = 129,
        State_AbsorbHurt = 130,
        State_ImmuneToSkill = 131,
        State_IncreaseSkillDamage = 132,
        State_IncreaseExp = 133,
        State_IncreaseGold = 134,
        State_LastDefense = 135,
        State_FinalAddExp = 136,
        State_BaoziAddHp = 137,
        State_ComboAddAttack = 138,
        State_LongBladeDizzyOrg = 139,
        State_ZhanshajiIncreaseAddHp = 140,
        State_ShanbiHouTiaozhan = 141,
        State_FujiangFendanShanghai = 142,
        State_CriticalAddHp = 143,
        State_Revive = 144,
        State_IncreaseDamage = 145,
    }


    // 用户属性的定义
    public enum UserPro
    {
        /// <summary>
        /// Property keys start at 0 and count up by one, so PRO_GOLD is 1, PRO_DIAMOND 2 and
        /// PRO_LEVEL 3; if these numbers are saved or sent anywhere, a member inserted mid-list
        /// would give every later key a different number than before.
        /// </summary>
        PRO_HASDATA = 0, //是否已经成功拉取过数据

        PRO_GOLD  , //游戏金币
        PRO_DIAMOND, //钻石
        PRO_LEVEL, //用户
        PRO_EXP,   // 用户的经验值
        PRO_VIPLEVEL, // vip等级
        PRO_VIPEXP, // vip经验值
        PRO_GUID, // 玩家guid
        PRO_TOKEN, // 玩家登陆的token
        PRO_USERNAME, // 本地化的玩家用户名
        PRO_PASSWORD, // 本地化的玩家密码
        PRO_MAINHERO, // 玩家召唤出来的主将
        PRO_GENERAL, // 玩家已经召唤出来的武将
        PRO_TRAINSKILL_LEVEL,   // 玩家训练技能等级
        PRO_MEDICINE_BAG,//药品背包
        PRO_NORMAL_BAG,//物品背包
        PRO_EQUIPMENT_BAG,//装备背包
        PRO_MATERIAL_BAG,
        PRO_NORMALCARD_TIME,
        PRO_SPECIALCARD_TIME,
        PRO_ONEFREE_USED_COUNT,
        PRO_ONEFREE_TIMESTAMP,
        PRO_ONEFREE_TIME,
        PRO_LOTTERY_DAILY_COUNT,
        PRO_CURFIGHT_USEGENERAL,
        PRO_HAS_NEW_GENERAL,    // 是否有新武将
        PRO_TASK_DATAS,  //任务数据
        PRO_EXPEDITIONTASK, //远征任务
        PRO_TASK_TIME, //任务时间戳
        PRO_ACHIEVEMENT, //成就
        PRO_ACHIEVEMENT_NEW, //是否有新成就标识位
        PRO_STATISTIC_DATA, //统计数据
        PRO_ENDLESS_HIGHSCORE, // 无尽模式最高分
        PRO_ENDLESS_MONSTERKILLS, // 杀死小怪数量
        PRO_ENDLESS_BOSSKILLS, // 杀死boss数量
        PRO_ENDLESS_COSTTIME, // 使用时长
        PRO_ENDLESS_COUNT, // 无尽模式进去的次数
        PRO_ENDLESS_DAY, //作为无尽模式刷新时用的日期
        PRO_ALL_SKILL_DATA,//技能数据
        PRO_CUR_USE_SKILL_DATA,//当前使用技能数据
        PRO_SOUND_VOLOME ,// 用户的声音大小
        PRO_BACK_GROUND_SOUND_VOLOME,//游戏内部设置（设置背景音量）
        PRO_DUNGEON,        // 玩家副本数据
        PRO_DUNGEON_LAST_ID,    // 玩家当前副本进度
        PRO_DUNGEON_STAR_AWARD, //副本额外奖励数据
        PRO_SPECIAL_DUNGEON,    //异史录 副本数据  yushilu
        PRO_SPECIAL_DUNGEON_LAST_ID,    // 异史录玩家当前副本进度
		/// <summary>
		/// Indented with a tab unlike its neighbours, but it is still an ordinary implicit member,
		/// one above PRO_SPECIAL_DUNGEON_LAST_ID.
		/// </summary>
		PRO_DUNGEON_FIRST_SHOW_SPECIAL, // 是否第一次显示异史录
        PRO_DUNGEON_DAILY_COLLECTION,//副本中每日必领的数据
        PRO_GIFT_BAG,   //礼包数据 快过期的置顶问题
        PRO_SHOP_WEAPON, //商城数据 快过期的置顶问题
        PRO_SHOP_PREFERENTIAL_TIP,//商城每日特惠tip标
        PRO_SHOP_VERSION_SHORTMSG,//商城数据version
        PRO_SHOP_VERSION_PREFERENTIAL,//商城每日特惠数据version
        PRO_SHOP_DATA_SHORTMSG,//商城数据
        PRO_SHOP_DATA_PREFERENTIAL,//商城每日特惠数据
        PRO_SHOP_FIRST_CHARGE_FOR_DIAMOND_DOUBLE_AWARD,//档位首充双倍奖励钻石数
        PRO_SHOP_FIRST_CHARGE,//商城首充数据
        PRO_SHOP_FIRST_CHARGE_AWARD_IDX,//首重奖励领取状态
        PRO_SHOP_FASHION,//时装商城数据
        PRO_SHOP_PAY_TYPE,//商城支持支付消息
        PRO_GIFT_DIAMOND_GROWTH_LEVEL, //友情等级限购  快过期的置顶问题
        PRO_CORNUCOPIA_DAILY_BOUGHT, //豪华限时礼包 该池总共购买次数信息 快过期的置顶问题
        PRO_6GIFT_DAILY_BOUGHT, // 6元限时大礼包总共购买次数信息 快过期的置顶问题
        PRO_SHOP_AUTO_GIFT,//商城特定礼包自动领奖标识位  快过期的置顶问题
        PRO_ENDLESS_STEP,   //无尽模式 历史最高层数记录
        PRO_GUIDE_DATA, //新手指引数据
        PRO_TASK_DAILY_FIRST, //本周第一次领取日常任务奖励
        PRO_FIRST_PAY, //首次付款使用积累时间是7天（1，6，4）
        PRO_LIEUTCARD,//缉魔送时数据
        PRO_LIEUTCARD_ISTIP,//缉魔送时tip开关
        PRO_HEROCOUNT,     //武将等级，唯一编号的记录  英雄供奉关卡需求
        PRO_CONVERT_CODE,  //存储领取兑换码进度
        PRO_GROWTH_GIFT,   //成长基金
        PRO_EMAIL, //邮箱
        PRO_EXIST_LOCAL_ACCOUNT,     //是否存在本地账户
        PRO_APP_VERSION,     //大版本号
        PRO_GOD_EQUIP_1,    //神装件数（全部神装）快过期的置顶问题
        PRO_GOD_EQUIP_2,    //神装1星数量，快过期的置顶问题
        PRO_GOD_EQUIP_3,    //神装2星数量，快过期的置顶问题
        PRO_GOD_EQUIP_4,    //神装3星数量，快过期的置顶问题
        PRO_FUNC_USE,       //用户点击过的功能按钮记录
        PRO_LIEUTCARD_REDPOINT,//尉官令领取红点记录   快过期的置顶问题
        PRO_SOUND_SWITCH,   //音效开关
        PRO_BACKGROUND_SOUND_SWITCH,   //背景音乐开关
        PRO_SCREEN_QUALITY_SWITCH,     //画面质量开关
        PRO_STATISTIC_VERSION,         //存储行为统计key数据
        /// <summary>
        /// Has no comment of its own and sits directly after PRO_STATISTIC_VERSION, taking the next
        /// number.
        /// </summary>
        PRO_STATISTIC_KEYS,
        PRO_PVP_SHOP_DATA,             //竞技场商品信息
        PRO_PVP_SHOP_TIME,//竞技场刷新时间
        PRO_PVP_SHOP_REFRESH_COUNT, //竞技场商店刷新次数
        PRO_PVP_MONEY, //竞技场金钱
        PRO_PVP_FIGHT_TIMES, //竞技场挑战剩余次数
        PRO_PVP_FIGHT_TIMES_BUY_COUNT, //竞技场购买次数记录
        PRO_PVP_RANK_1, //用户历史排名
        PRO_EQUIPMENT_SET_FIRST_DRAW,//装备套装首次抽过
        PRO_EQUIPMENT_SET_DAILY_TRIPLE_ID,//当天已经领取的三倍奖励id
        PRO_EQUIPMENT_SET_DAILY_TRIPLE_TIME,//三倍奖励时间戳
        PRO_DAILY_TIME_STAMP,//用于判定玩家时间戳和系统时间戳是否需要刷新
        PRO_DAILY_DIAMOND_DROP_COUNT,// 今日获得钻石数量
        PRO_DAILY_MEDICINE_DROP_COUNT, // 今日增添药品数量
        PRO_DAILY_MEDICINE_LOTTERY_ID, // 用户的药品抽取id
        PRO_ACTIVITY, //活动数据记录
        PRO_ACTIVITY_CHARGE_NUM, // 每日充值数量
        PRO_ACTIVITY_CONSUME_NUM, // 每日消费数量
        PRO_ACTIVITY_LOTTERY_NUM, // 每日武将八卦抽奖次数
        PRO_ACTIVITY_SPECIAL_LOTTERY_NUM, // 每日武将天赋八卦抽奖次数
        PRO_ACTIVITY_FIRST_CHARGE_ACTIVITY, // 每日首充活动时间戳
        PRO_HAVE_MEDICINE_NUM, // 拥有药品数量
        PRO_USED_MEDICINE_NUM, // 药品使用数量
        PRO_HAVE_EXP_MEDICINE_NUM, // 拥有经验药品数量
        PRO_DAILY_BOUGHT_SHOP_ITEM_NUM, // 商店道具每日购买数量
        PRO_EQUIPMENT_MOREDATA,         // 额外获得的武将装备
        PRO_MAINHERO_EQUIPMENT_MOREDATA, // 根据主角当前装备获取额外装备
        PRO_ARCADE_DATA,//街机业务数据
        PRO_JIEJI_MONEY, //异史录结义掷币次数
        PRO_JIEJI_FREE,
        PRO_STAMINA, //无尽模式体力值
        PRO_HEAD_ICON_ID,   //玩家自定义头像id
        PRO_HEAD_FRAME_ID,  //玩家当前自定义头像框id
        PRO_USER_DATA_DAILY_DOWNLOAD_COUNT, //统计每日账户数据下载次数,实现防作弊
        PRO_PLUNDER_DAILY_COUNT,       //每日掠夺关卡获取奖励领取的次数
        PRO_CLEAR_LEVEL_COUNT,         //扫塔数据记录
        PRO_CLEAR_LEVEL_INIT,          //扫塔数据初始化
        PRO_ADS_DATA,                   //广告数据
        PRO_FORMULAS,
        PRO_ROLES_MOREDATA,
        /// <summary>
        /// Last key, with value 127; new keys appended after it keep all earlier values unchanged.
        /// </summary>
        PRO_LEVEL_UP_GIFT_LEVEL,
    }

    /// <summary>
    /// Hit kinds carry explicit values 0 to 3; because HIT_TYPE_NONE is 0, an unset or default
    /// enHitType field reads as HIT_TYPE_NONE.
    /// </summary>
    public enum enHitType
    {
        HIT_TYPE_NONE   = 0,    // 伤害飘字
        HIT_TYPE_DODGE  = 1,
        HIT_TYPE_CRIT   = 2,
        HIT_TYPE_BLOCK  = 3,
    }


    /// <summary>
    /// Has no access modifier, so as a nested type it is private to GlobalDef and only code inside
    /// GlobalDef, including its other partial declarations, can name it.
    /// </summary>
    enum posType
    {
        /// <summary>
        /// Implicit values run from 0: the four sides left, right, top and bottom are 0 to 3, and
        /// the four corners topleft through bottomright are 4 to 7.
        /// </summary>
        left,
        right,
        top,
        bottom,
        topleft,
        topright,
        bottomleft,
        bottomright,

    }
}
