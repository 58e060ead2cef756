/// <summary>
/// Gathers the game's shared strings in one static class that has no state and no methods, so
/// nothing needs to be created, set up or called in any order. The members fall into a few kinds:
/// short sprite names and bracketed colour tags, folder prefixes and file-name heads that are
/// joined into longer paths, format strings with a {0} placeholder, keys for action-state delegates
/// and parameters, and a long run of text keys whose value repeats the member's own name. A few
/// values are literal Chinese display text instead of such keys. Every member is a const, so its
/// value is copied into each calling assembly at compile time, and changing one means rebuilding
/// the code that uses it.
/// </summary>
public static class AllStrings {
	/// <summary>
	/// stringExp is a one-character string, so concatenating it in front of a number gives signed
	/// text: stringExp + 30 evaluates to "+30".
	/// </summary>
	public const string stringExp = "+";
	/// <summary>
	/// The spr values are used exactly as written. This class gives their letters and digits no
	/// meaning and links none of them to another member, so editing one affects only the places
	/// that reference that member.
	/// </summary>
	public const string sprLockMatSlot = "FS-16";
	public const string sprMatSlot = "hb_04";
	public const string sprGold = "battcensus25";
	public const string sprDiamond = "battcensus27";
	/// <summary>
	/// colHeroPropAdd opens a bracketed tag and colEnd closes it, so a value goes between them:
	/// colHeroPropAdd + "12" + colEnd gives "[04cc11]12[-]". SkillUpgrade_ColorLevel further down
	/// holds the same kind of pair inside a single string.
	/// </summary>
	public const string colHeroPropAdd = "[04cc11]";
	public const string colEnd = "[-]";

	/// <summary>
	/// Each Act value repeats its member name exactly. Renaming a member in code leaves its value
	/// unchanged, so any data that spells an action must follow the value, not the name. Because
	/// they are const, all fifteen can also serve as case labels in a switch on an action name.
	/// </summary>
	public const string ActCreateEnemy = "ActCreateEnemy";
	public const string ActWaitForTime = "ActWaitForTime";
	public const string ActSetMaxCount = "ActSetMaxCount";
	public const string ActTimeOver = "ActTimeOver";
	public const string ActWaitExternal = "ActWaitExternal";
	public const string ActAddSuccessToEnemy = "ActAddSuccessToEnemy";
	public const string ActWaitForKill = "ActWaitForKill";
	public const string ActAddEnemiesToAllPos = "ActAddEnemiesToAllPos";
	public const string ActAddDialog = "ActAddDialog";
	public const string ActToStep = "ActToStep";
	public const string ActAddBoss = "ActAddBoss";
	public const string ActAddSuccessToBoss = "ActAddSuccessToBoss";
	public const string ActBeginNavigation = "ActBeginNavigation";
	public const string ActGoToAction = "ActGoToAction";
	public const string ActWaitStage = "ActWaitStage";

	/// <summary>
	/// The folder constants end in a slash and the FILE_HEAD values do not, so a head is appended
	/// directly: PATH_LEVEL_CONFIG + FILE_HEAD_CONFIG + "3" gives
	/// "Prefab/Map/Config/LevelConfig_3". Adding another slash between them would double it.
	/// </summary>
	public const string PATH_MAP_RES = "Prefab/Map/";
	/// <summary>
	/// PATH_LEVEL_CONFIG and PATH_LEVEL_CAMERA begin with the text of PATH_MAP_RES, so PATH_MAP_RES
	/// + "Config/" equals PATH_LEVEL_CONFIG. Each one spells out its full path, though, so changing
	/// PATH_MAP_RES does not move them.
	/// </summary>
	public const string PATH_LEVEL_CONFIG = "Prefab/Map/Config/";
	public const string PATH_LEVEL_CAMERA = "Prefab/Map/Camera/";
	public const string FILE_HEAD_CONFIG = "LevelConfig_";
	/// <summary>
	/// Joined the same way as the config head: PATH_LEVEL_CAMERA + FILE_HEAD_CAMERA + "3" gives
	/// "Prefab/Map/Camera/CP_3".
	/// </summary>
	public const string FILE_HEAD_CAMERA = "CP_";

	/// <summary>
	/// PATH_ENEMIES and PATH_BUILD are folder prefixes ending in "/", so a bare name appended to
	/// either becomes a path inside that folder, for example "Prefab/Monster/" followed by the
	/// name.
	/// </summary>
	public const string PATH_ENEMIES = "Prefab/Monster/";
	public const string PATH_BUILD = "Prefab/Build/";
	
	/// <summary>
	/// FILE_HEAD_ENEMY_DESDORY carries no folder and no extension, so on its own it names no path
	/// under Prefab/ until a folder prefix is put in front of it.
	/// </summary>
	public const string FILE_HEAD_ENEMY_DESDORY = "mon_destroy";

	/// <summary>
	/// FILE_GUIFX_COMBO_C and FILE_GUIFX_COMBO_S are bare effect names with no folder. They share a
	/// stem and differ only in their trailing digits.
	/// </summary>
	public const string FILE_GUIFX_COMBO_C = "ef_UI_lianjihuo_01";
	public const string FILE_GUIFX_COMBO_S = "ef_UI_lianjihuo_02";

	/// <summary>
	/// Built like the other map files: PATH_LEVEL_ACHIEVEMENT + FILE_LEVEL_ACHIEVEMENT + "2" gives
	/// "Prefab/Map/Achievement/LevelAchievem_2". This folder also lies under the PATH_MAP_RES text
	/// but is written out in full.
	/// </summary>
	public const string PATH_LEVEL_ACHIEVEMENT = "Prefab/Map/Achievement/";
	public const string FILE_LEVEL_ACHIEVEMENT = "LevelAchievem_";

	/// <summary>
	/// FILE_EF_PLAYER_MOVE is a bare effect name with no folder, like the combo effect names above.
	/// </summary>
	public const string FILE_EF_PLAYER_MOVE = "ef_other_dianjiquan_01";
		
	/// <summary>
	/// PATH_Collection ends in a slash, like the other folder prefixes, unlike the Prefab_
	/// constants that follow it.
	/// </summary>
	public const string PATH_Collection = "Prefab/Collection/";	

	/// <summary>
	/// The Prefab_ values are complete asset paths with no trailing slash and no extension, so they
	/// are used whole, not as prefixes. Appending a name would give
	/// "Prefab/UI/Equipment/EquipItemX", not a child path. All six item prefabs sit in
	/// "Prefab/UI/Equipment/", and no constant here holds that folder by itself.
	/// </summary>
	public const string Prefab_EquipItem = "Prefab/UI/Equipment/EquipItem";
	public const string Prefab_EquipMatItem = "Prefab/UI/Equipment/EquipMatItem";
	public const string Prefab_PotionItem = "Prefab/UI/Equipment/PotionItem";
	public const string Prefab_LieutItem = "Prefab/UI/Equipment/LieutItem";
	public const string Prefab_MoneyItem = "Prefab/UI/Equipment/MoneyItem";
	public const string Prefab_CreditItem = "Prefab/UI/Equipment/CreditItem";
	
	/// <summary>
	/// Prefab_UI_Eff_Upgrade is also a full path, not a folder, even though it sits under
	/// "Prefab/Effect/", the folder that the skill effect prefixes below also use.
	/// </summary>
	public const string Prefab_UI_Eff_Upgrade = "Prefab/Effect/UI/ef_UI_Update001";
	
	/// <summary>
	/// Prefab_UI_EndLessPanel is a single full path to one panel prefab, used whole like the
	/// equipment item prefabs.
	/// </summary>
	public const string Prefab_UI_EndLessPanel = "Prefab/UI/Endless/pnl_EndLessFinish";
	
	
	/// <summary>
	/// Path_Trap ends in a slash, so it is a folder prefix to which a trap name is appended.
	/// </summary>
	public const string Path_Trap = "Prefab/Trap/";
	
	/// <summary>
	/// Each of the three TEXT_LEVEL formats has one {0}. With 5 as the argument, string.Format
	/// gives "Lv.5" for TEXT_LEVEL_1, "(Lv.5)" for TEXT_LEVEL_2 and "Lv5" for TEXT_LEVEL_3. Calling
	/// string.Format on any of them with no argument throws a FormatException, because nothing
	/// fills {0}.
	/// </summary>
	public const string TEXT_LEVEL_1 	= "Lv.{0}";
	public const string TEXT_LEVEL_2 	= "(Lv.{0})";
	public const string TEXT_LEVEL_3 	= "Lv{0}";
	
	/// <summary>
	/// Each Tip_ value here repeats its member name, so it reads as a lookup key rather than text
	/// to display. Tip_PayByGold further down is the one exception in this run.
	/// </summary>
	public const string Tip_NoMoney = "Tip_NoMoney";
	public const string Tip_NoDiamond = "Tip_NoDiamond";	
	public const string Tip_PVPMoney = "Tip_PVPMoney";	
	public const string Tip_NoDiamond2 = "Tip_NoDiamond2";
	public const string Tip_NoPVPMoney = "Tip_NoPVPMoney";	
	/// <summary>
	/// Tip_GeneralLevel to Tip_GeneralLevel4 are four separate strings. The unsuffixed one comes
	/// first, and there is no Tip_GeneralLevel1, so a loop that builds these names from a number
	/// cannot reach the first one.
	/// </summary>
	public const string Tip_GeneralLevel = "Tip_GeneralLevel";
	public const string Tip_GeneralLevel2 = "Tip_GeneralLevel2";
	public const string Tip_GeneralLevel3 = "Tip_GeneralLevel3";
	public const string Tip_GeneralLevel4 = "Tip_GeneralLevel4";		
	public const string Tip_AddGeneral = "Tip_AddGeneral";
	public const string Tip_NeedVip1 = "Tip_NeedVip1";
	public const string Tip_NeedVip2 = "Tip_NeedVip2";
	public const string Tip_CanNotInherit = "Tip_CanNotInherit";
	public const string Tip_InheritEquipNull = "Tip_InheritEquipNull";
	public const string Tip_CostEquipNull = "Tip_CostEquipNull";
	public const string Tip_CostEquipIsSelf = "Tip_CostEquipIsSelf";
	public const string Tip_EquipLimit = "Tip_EquipLimit";
	public const string Tip_EnhanceEquipNull = "Tip_EnhanceEquipNull";
	public const string Tip_EndLessDontCount = "Tip_EndLessDontCount";
	public const string Tip_CantSaleEquiped = "Tip_CantSaleEquiped";	
	public const string Tip_LevelMax = "Tip_LevelMax";
	public const string Tip_SkillLevelWarning = "Tip_SkillLevelWarning";
	public const string Tip_Equiped = "Tip_Equiped";
	public const string Tip_EquipMatFull = "Tip_EquipMatFull";	
	public const string Tip_EquipMatNull = "Tip_EquipMatNull";
	public const string Tip_HastEquipMat = "Tip_HastEquipMat";
	
	public const string Tip_PayByDiamond = "Tip_PayByDiamond";
	/// <summary>
	/// Unlike its neighbours, Tip_PayByGold is literal Chinese text with a {0} placeholder, not a
	/// key. It has to go through string.Format with one argument: formatting it with 300 puts "300"
	/// where {0} stands.
	/// </summary>
	public const string Tip_PayByGold = "是否花费{0}金币进行购买？";
	
	public const string Tip_RefreshShopByPVPMoney = "Tip_RefreshShopByPVPMoney";
	
	public const string Tip_EquipBagFull = "Tip_EquipBagFull";
	public const string Tip_QuitGame = "Tip_QuitGame";	
	
	public const string Tip_FuncClosed = "Tip_FuncClosed";	
	
	public const string Tip_iTunesVerifyFail = "Tip_iTunesVerifyFail";	
	public const string Tip_BuyFail = "Tip_BuyFail";	
	public const string Tip_PleaseLogin = "Tip_PleaseLogin";
	public const string Tip_ACCOUNT_UNLOCK = "Tip_ACCOUNT_UNLOCK";
	public const string Tip_EndlessLock = "Tip_EndlessLock";
	public const string Tip_FortressLock = "Tip_FortressLock";
	/// <summary>
	/// Tip_EndlessCount0 and Tip_ENDLESS_COUNT_0 further down hold different values, so the two
	/// names look alike but the strings cannot be swapped for each other.
	/// </summary>
	public const string Tip_EndlessCount0 = "Tip_EndlessCount0";
	public const string Tip_GENERAL_COUNT_OVERFLOW = "Tip_GENERAL_COUNT_OVERFLOW";
	public const string Tip_MonthCardTimeout = "Tip_MonthCardTimeout";
	public const string Tip_ComingSoon = "Tip_ComingSoon";
	public const string Tip_NeedNetworking = "Tip_NeedNetworking";
	public const string Tip_NoActivity = "Tip_NoActivity";
	public const string Tip_NoRepeatSign ="Tip_NoRepeatSign";
	public const string Tip_NetErrorRestart = "Tip_NetErrorRestart";
	public const string Tip_GetMonthCardInfoError = "Tip_GetMonthCardInfoError";
	public const string Tip_BuyMonthCardError = "Tip_BuyMonthCardError";
	public const string Tip_TakeMonthCardError = "Tip_TakeMonthCardError";
	public const string Tip_EmailFormatError = "Tip_EmailFormatError";
	public const string Tip_SaveDataSuccess = "Tip_SaveDataSuccess";
	public const string Tip_NeedUnlockDevice = "Tip_NeedUnlockDevice";
	
	public const string Tip_LoginSuccess = "Tip_LoginSuccess";
	public const string Tip_SwitchAccountFailed = "Tip_SwitchAccountFailed";
	public const string Tip_UnlockAccountFailed = "Tip_UnlockAccountFailed";
	public const string Tip_EmailUsed = "Tip_EmailUsed";
	public const string Tip_RigestSuccess = "Tip_RigestSuccess";
	
	public const string Tip_EquipNow = "Tip_EquipNow";
	
	public const string Tip_PleaseCheckNetwork = "Tip_PleaseCheckNetwork";
	
	public const string Tip_ReUpdateArcadeData = "Tip_ReUpdateArcadeData";
	
	public const string Tip_LevelMax2 = "Tip_LevelMax2";
	
	/// <summary>
	/// Tip_OK, Tip_Cancel and Tip_Buy are button-label keys that follow the same rule: value equals
	/// name.
	/// </summary>
	public const string Tip_OK = "Tip_OK";
	public const string Tip_Cancel = "Tip_Cancel";
	public const string Tip_Buy = "Tip_Buy";	
	public const string Tip_Button_Batch_Sale = "Tip_Button_Batch_Sale";	
	
	public const string Tip_EquipGod = "Tip_EquipGod";	
	
	public const string Tip_NameNotNull = "Tip_NameNotNull";	
	public const string Tip_NameWithIllegal = "Tip_NameWithIllegal";	
	public const string Tip_ChallengeCount0 = "Tip_ChallengeCount0";
	public const string Tip_Day_Buy_Times = "Tip_Day_Buy_Times";	
	
	public const string Tip_EnterJieji = "Tip_EnterJieji";
	public const string Tip_EnterJiejiFree = "Tip_EnterJiejiFree";
	public const string Tip_NoJiejiMoney = "Tip_NoJiejiMoney";
	
	/// <summary>
	/// The three Overtime keys are separate strings numbered 1 to 3. No key with a higher number
	/// exists in this class.
	/// </summary>
	public const string Tip_Connection_Overtime1 =  "Tip_Connection_Overtime1";
	public const string Tip_Connection_Overtime2 =  "Tip_Connection_Overtime2";
	public const string Tip_Connection_Overtime3 =  "Tip_Connection_Overtime3";

	/// <summary>
	/// TIP_PAY_FAILED_1 and _2 use an upper-case TIP_ prefix where most tip keys use Tip_. The
	/// values keep that case exactly, so each must be matched as written.
	/// </summary>
	public const string TIP_PAY_FAILED_1 = "TIP_PAY_FAILED_1";
	public const string TIP_PAY_FAILED_2 = "TIP_PAY_FAILED_2";
	
	public const string UI_TEXT_EquipmentSetLotteryFirst = "UI_TEXT_EquipmentSetLotteryFirst";
	public const string UI_TEXT_EquipmentSetLotteryTriple = "UI_TEXT_EquipmentSetLotteryTriple";
	/// <summary>
	/// UI_TEXT_RMB_BUY has numbered variants 2 to 4 and no variant numbered 1. The unsuffixed key
	/// comes first in the series.
	/// </summary>
	public const string UI_TEXT_RMB = "UI_TEXT_RMB";
	public const string UI_TEXT_RMB_BUY = "UI_TEXT_RMB_BUY";
	public const string UI_TEXT_RMB_BUY2 = "UI_TEXT_RMB_BUY2";
	public const string UI_TEXT_RMB_BUY3 = "UI_TEXT_RMB_BUY3";
	public const string UI_TEXT_RMB_BUY4 = "UI_TEXT_RMB_BUY4";		
	
	
	
	/// <summary>
	/// PATH_SKILL_CONFIG has no trailing slash, so unlike the folder prefixes it names a single
	/// asset path. A file name appended to it would run straight into "SkillConfigs".
	/// </summary>
	public const string PATH_SKILL_CONFIG = "Prefab/SkillEdit/SkillConfigs";

	/// <summary>
	/// Unlike the text keys, these values do not repeat their member names. The three DELEGATE_KEY
	/// values and the sixteen PARAM_KEY values are short lower-case words, and all nineteen differ
	/// from one another, so no two of them collide if they share one dictionary.
	/// </summary>
	public const string ACTION_STATE_DELEGATE_KEY_UPDATE = "update";
	public const string ACTION_STATE_DELEGATE_KEY_EXIT = "exit";
	public const string ACTION_STATE_DELEGATE_KEY_WARNING = "warning";
	public const string ACTION_STATE_PARAM_KEY_NORMAL_ATK_IDX = "normal_atk_idx";
	public const string ACTION_STATE_PARAM_KEY_SKILL_ID = "skill_id";
	public const string ACTION_STATE_PARAM_KEY_BUFF_ID = "buff_id";
	public const string ACTION_STATE_PARAM_KEY_SKILL_LVL = "skill_lvl";
	public const string ACTION_STATE_PARAM_KEY_SKILL_TOUCH_POS = "skill_touch_pos";
	public const string ACTION_STATE_PARAM_KEY_FOLLOW_POS = "follow_pos";
	public const string ACTION_STATE_PARAM_KEY_NEXT_STAT = "next_stat";
	public const string ACTION_STATE_PARAM_KEY_CHARM_TARGET = "charm_target";
	public const string ACTION_STATE_PARAM_KEY_XULI_NEXT_INDEX = "xuli_next_index";

	/// <summary>
	/// ACTION_STATE_PARAM_KEY_AVATAR_ID and ACTION_STATE_PARAM_KEY_SKILL_TARGET follow the same
	/// lower-case form as the parameter keys above. Their values must stay distinct from the others
	/// for the point above to hold.
	/// </summary>
	public const string ACTION_STATE_PARAM_KEY_AVATAR_ID = "avatar_id";
	public const string ACTION_STATE_PARAM_KEY_SKILL_TARGET = "skill_target";

	public const string ACTION_STATE_PARAM_KEY_GRAB_ANIMATION_ID = "grab_animation_id";
	public const string ACTION_STATE_PARAM_KEY_GRAB_ENEMY = "grab_enemy";

	/// <summary>
	/// The three _TIME keys share a suffix but are separate strings, so each kind of timer stays
	/// under its own key.
	/// </summary>
	public const string ACTION_STATE_PARAM_KEY_SHOCK_TIME = "shock_time";
	public const string ACTION_STATE_PARAM_KEY_FREEZE_TIME = "freeze_time";
	public const string ACTION_STATE_PARAM_KEY_DARKEN_TIME = "darken_time";
	
	/// <summary>
	/// MONSTER_RES_BISHOUBING is a bare resource name with no folder. Joined after PATH_ENEMIES,
	/// the string would read "Prefab/Monster/mon_bishoubing_s1".
	/// </summary>
	public const string MONSTER_RES_BISHOUBING = "mon_bishoubing_s1";

	/// <summary>
	/// The eight ACHIEVEMENT_NAME keys each repeat their member name, one per achievement category.
	/// </summary>
	public const string ACHIEVEMENT_NAME_COMPOSITE = "ACHIEVEMENT_NAME_COMPOSITE";
	public const string ACHIEVEMENT_NAME_SKILL = "ACHIEVEMENT_NAME_SKILL";
	public const string ACHIEVEMENT_NAME_DUNGEON = "ACHIEVEMENT_NAME_DUNGEON";
	public const string ACHIEVEMENT_NAME_GENERAL = "ACHIEVEMENT_NAME_GENERAL";
	public const string ACHIEVEMENT_NAME_YUAN_ZHENG = "ACHIEVEMENT_NAME_YUAN_ZHENG";
	public const string ACHIEVEMENT_NAME_ENDLESS = "ACHIEVEMENT_NAME_ENDLESS";
	public const string ACHIEVEMENT_NAME_SPECIAL = "ACHIEVEMENT_NAME_SPECIAL";
	public const string ACHIEVEMENT_NAME_PVP = "ACHIEVEMENT_NAME_PVP";
	
	/// <summary>
	/// SkillUpgrade_ColorLevel holds both its bracketed opening tag and the "[-]" close, so
	/// anything appended after it falls outside the tag: SkillUpgrade_ColorLevel + 3 gives
	/// "[FF9B39]Lv:[-]3".
	/// </summary>
	public const string SkillUpgrade_ColorLevel = "[FF9B39]Lv:[-]";
	/// <summary>
	/// From here to SkillUpgrade_Cost the values are literal Chinese text, not keys.
	/// SkillUpgrade_LevelNCanLearn has no {0}, so a level number can only be placed in front of it
	/// by concatenation, for example 10 + SkillUpgrade_LevelNCanLearn.
	/// </summary>
	public const string SkillUpgrade_LevelNCanLearn = "级可学习";
	public const string SkillUpgrade_CanLearn = "可学习";
	public const string SkillUpgrade_Learn = "学习";
	public const string SkillUpgrade_Upgrade = "升级";
	public const string SkillUpgrade_Gesture = "施放手势";
	public const string SkillUpgrade_Cost = "施放消耗";
	
	/// <summary>
	/// These two unlock and upgrade keys go back to the rule that the value repeats the member
	/// name.
	/// </summary>
	public const string UI_TEXT_NEED_UNLOCK_LEVEL = "UI_TEXT_NEED_UNLOCK_LEVEL";
	public const string UI_TEXT_NEED_UPGRADE_LEVEL = "UI_TEXT_NEED_UPGRADE_LEVEL";
	public const string SKILL_LEVEL_MAX_TEXT = "已11满级";
	
	public const string GENERAL_NAME = "GENERAL_NAME";
	
	/// <summary>
	/// SKILL_EFFECT_PATH_HERO and SKILL_EFFECT_PATH_GENERAL are folder prefixes ending in "/". Both
	/// lie under "Prefab/Effect/Skill/", and each spells out its full path.
	/// </summary>
	public const string SKILL_EFFECT_PATH_HERO = "Prefab/Effect/Skill/hero/";
	public const string SKILL_EFFECT_PATH_GENERAL = "Prefab/Effect/Skill/fujiang/";
	
	/// <summary>
	/// ACCOUNT_REGISTER_FAILED and ACCOUNT_LOGIN_FAILED are literal Chinese text, like the
	/// SkillUpgrade strings, not keys matching their names.
	/// </summary>
	public const string ACCOUNT_REGISTER_FAILED = "注册失败";
	public const string ACCOUNT_LOGIN_FAILED = "登录失败";
	
	/// <summary>
	/// The shop, revive and diamond-card constants from here on go back to values that equal their
	/// names.
	/// </summary>
	public const string SHOP_FASHION_CONFIRM_TITLE = "SHOP_FASHION_CONFIRM_TITLE";
	public const string SHOP_LEVEL_GIFT_PRICE = "SHOP_LEVEL_GIFT_PRICE";
	public const string SHOP_LEVEL_GIFT_NAME = "SHOP_LEVEL_GIFT_NAME";
	
	public const string BATTLE_REVIVE_TIP = "BATTLE_REVIVE_TIP";
	public const string BATTLE_REVIVE_TIP_DIAMOND = "BATTLE_REVIVE_TIP_DIAMOND";
	
	public const string SHOP_DIAMOND_GROW_GIFT_BAG_NAME = "SHOP_DIAMOND_GROW_GIFT_BAG_NAME";
	public const string SHOP_DIAMOND_GROW_GIFT_BAG_DESC = "SHOP_DIAMOND_GROW_GIFT_BAG_DESC";
	public const string SHOP_CORNUCOPIA_NAME = "SHOP_CORNUCOPIA_NAME";
	public const string SHOP_DAILY6_NAME = "SHOP_DAILY6_NAME";
	
	public const string DIAMOND_CARD_MONTH_TAKEN = "DIAMOND_CARD_MONTH_TAKEN";
	public const string DIAMOND_CARD_FOREVER_TAKEN = "DIAMOND_CARD_FOREVER_TAKEN";
	public const string DIAMOND_CARD_BUY_TEXT = "DIAMOND_CARD_BUY_TEXT";
	public const string DIAMOND_CARD_BUY_PRICE = "DIAMOND_CARD_BUY_PRICE";
	public const string DIAMOND_CARD_TAKE_TEXT = "DIAMOND_CARD_TAKE_TEXT";
	public const string DIAMOND_CARD_TAKE_DIAMOND = "DIAMOND_CARD_TAKE_DIAMOND";
	
	public const string MEDICINE_LOTTERY_TEXT = "MEDICINE_LOTTERY_TEXT";
	public const string ACTIVITY_TIME_FORMAT = "ACTIVITY_TIME_FORMAT";
	
	public const string SHOP_VIP_ONLY_TEXT = "SHOP_VIP_ONLY_TEXT";
	
	/// <summary>
	/// FUNC_UNLOCK_TEXT_BY_DUNGEON and FUNC_UNLOCK_TEXT_BY_LEVEL have a third sibling,
	/// FUNC_UNLOCK_TEXT_BY_EXPERT_DUNGEON, declared much further down.
	/// </summary>
	public const string FUNC_UNLOCK_TEXT_BY_DUNGEON = "FUNC_UNLOCK_TEXT_BY_DUNGEON";
	public const string FUNC_UNLOCK_TEXT_BY_LEVEL = "FUNC_UNLOCK_TEXT_BY_LEVEL";
	
	public const string UI_TEXT_DEFAULT_PLAYER_NAME_PREFIX = "UI_TEXT_DEFAULT_PLAYER_NAME_PREFIX";
	public const string UI_TEXT_NUM_SHORT = "UI_TEXT_NUM_SHORT";
	public const string UI_TEXT_NUM_SHORT2 = "UI_TEXT_NUM_SHORT2";
	public const string UI_TEXT_SKILL_UPGRADE_MAX_PROPERTY = "UI_TEXT_SKILL_UPGRADE_MAX_PROPERTY";
	public const string UI_TEXT_SKILL_UPGRADE_CUR_PROPERTY = "UI_TEXT_SKILL_UPGRADE_CUR_PROPERTY";
	public const string UI_TEXT_SKILL_UPGRADE_NEXT_PROPERTY = "UI_TEXT_SKILL_UPGRADE_NEXT_PROPERTY";
	/// <summary>
	/// There are six material keys, L1 to L6. Any level outside 1 to 6 has no key in this class.
	/// </summary>
	public const string UI_TEXT_MATERIAL_L1 = "UI_TEXT_MATERIAL_L1";
	public const string UI_TEXT_MATERIAL_L2 = "UI_TEXT_MATERIAL_L2";
	public const string UI_TEXT_MATERIAL_L3 = "UI_TEXT_MATERIAL_L3";
	public const string UI_TEXT_MATERIAL_L4 = "UI_TEXT_MATERIAL_L4";
	public const string UI_TEXT_MATERIAL_L5 = "UI_TEXT_MATERIAL_L5";
	public const string UI_TEXT_MATERIAL_L6 = "UI_TEXT_MATERIAL_L6";
	public const string UI_TEXT_NOT_REACHED = "UI_TEXT_NOT_REACHED";
	public const string UI_TEXT_CAN_TAKE = "UI_TEXT_CAN_TAKE";
	public const string UI_TEXT_HAS_TAKEN = "UI_TEXT_HAS_TAKEN";
	public const string UI_TEXT_ARCADE_PHASE = "UI_TEXT_ARCADE_PHASE";
	public const string UI_TEXT_SIGN_TXT = "UI_TEXT_SIGN_TXT";
	public const string UI_TEXT_MAINMENU_FUNC_NAME_SKILL = "UI_TEXT_MAINMENU_FUNC_NAME_SKILL";
	public const string UI_TEXT_MAINMENU_FUNC_NAME_EQUIP = "UI_TEXT_MAINMENU_FUNC_NAME_EQUIP";
	public const string UI_TEXT_MAINMENU_FUNC_NAME_DAILYTASK = "UI_TEXT_MAINMENU_FUNC_NAME_DAILYTASK";
	public const string UI_TEXT_NOTICE = "UI_TEXT_NOTICE";
	public const string UI_TEXT_RANK_FIGHT = "UI_TEXT_RANK_FIGHT";
	public const string UI_TEXT_RANK_DUNGEON = "UI_TEXT_RANK_DUNGEON";
	public const string UI_TEXT_RANK_ENDLESS = "UI_TEXT_RANK_ENDLESS";
	public const string UI_TEXT_RANK_WEAPON = "UI_TEXT_RANK_WEAPON";
	public const string UI_TEXT_RANK_SCORE_NAME = "UI_TEXT_RANK_SCORE_NAME";
	public const string UI_TEXT_SHOP_FASHION_TAKEOFF = "UI_TEXT_SHOP_FASHION_TAKEOFF";
	public const string UI_TEXT_SHOP_FASHION_DRESS = "UI_TEXT_SHOP_FASHION_DRESS";
	public const string UI_TEXT_SHOP_NAME_DIAMOND = "UI_TEXT_SHOP_NAME_DIAMOND";
	public const string UI_TEXT_SHOP_NAME_GIFT = "UI_TEXT_SHOP_NAME_GIFT";
	public const string UI_TEXT_SHOP_NAME_GOLD = "UI_TEXT_SHOP_NAME_GOLD";
	public const string UI_TEXT_SHOP_NAME_EQUIPMENT = "UI_TEXT_SHOP_NAME_EQUIPMENT";
	public const string UI_TEXT_SHOP_NAME_MATERIAL = "UI_TEXT_SHOP_NAME_MATERIAL";
	public const string UI_TEXT_SHOP_NAME_GENERAL = "UI_TEXT_SHOP_NAME_GENERAL";
	public const string UI_TEXT_SHOP_NAME_FASHION = "UI_TEXT_SHOP_NAME_FASHION";
	public const string UI_TEXT_SETTING_BG_MUSIC = "UI_TEXT_SETTING_BG_MUSIC";
	public const string UI_TEXT_SETTING_GAME_SOUND = "UI_TEXT_SETTING_GAME_SOUND";
	public const string UI_TEXT_SETTING_HD = "UI_TEXT_SETTING_HD";
	/// <summary>
	/// This is the upper-case form whose value differs from Tip_EndlessCount0, declared earlier.
	/// </summary>
	public const string Tip_ENDLESS_COUNT_0 = "Tip_ENDLESS_COUNT_0";
	public const string TIP_BUTTON_GOTO_VIP = "TIP_BUTTON_GOTO_VIP";
	public const string TIP_BUTTON_EXIT = "TIP_BUTTON_EXIT";
	public const string UI_TEXT_UPGRADE_EQUIPMENT_TIP = "UI_TEXT_UPGRADE_EQUIPMENT_TIP";
	/// <summary>
	/// There are fifteen UI_TEXT_NEED_*_GENERAL keys, one for each requirement. None of them is a
	/// general catch-all, so a new requirement needs its own constant here.
	/// </summary>
	public const string UI_TEXT_NEED_WEI_GENERAL = "UI_TEXT_NEED_WEI_GENERAL";
	public const string UI_TEXT_NEED_SHU_GENERAL = "UI_TEXT_NEED_SHU_GENERAL";
	public const string UI_TEXT_NEED_WU_GENERAL = "UI_TEXT_NEED_WU_GENERAL";
	public const string UI_TEXT_NEED_QUN_GENERAL = "UI_TEXT_NEED_QUN_GENERAL";
	public const string UI_TEXT_NEED_ASSASSIN_GENERAL = "UI_TEXT_NEED_ASSASSIN_GENERAL";
	public const string UI_TEXT_NEED_BRAVEWARRIOR_GENERAL = "UI_TEXT_NEED_BRAVEWARRIOR_GENERAL";
	public const string UI_TEXT_NEED_SPEAR_GENERAL = "UI_TEXT_NEED_SPEAR_GENERAL";
	public const string UI_TEXT_NEED_ARCHER_GENERAL = "UI_TEXT_NEED_ARCHER_GENERAL";
	public const string UI_TEXT_NEED_ADVISER_GENERAL = "UI_TEXT_NEED_ADVISER_GENERAL";
	public const string UI_TEXT_NEED_MALE_GENERAL = "UI_TEXT_NEED_MALE_GENERAL";
	public const string UI_TEXT_NEED_FEMALE_GENERAL = "UI_TEXT_NEED_FEMALE_GENERAL";
	public const string UI_TEXT_NEED_STEALTH_GENERAL = "UI_TEXT_NEED_STEALTH_GENERAL";
	public const string UI_TEXT_NEED_1VS100_GENERAL = "UI_TEXT_NEED_1VS100_GENERAL";
	public const string UI_TEXT_NEED_ADVICE_GENERAL = "UI_TEXT_NEED_ADVICE_GENERAL";
	public const string UI_TEXT_NEED_BUILD_GENERAL = "UI_TEXT_NEED_BUILD_GENERAL";
	
	public const string UI_TEXT_FORTRESS_SUCCESS_PROBABILITY = "UI_TEXT_FORTRESS_SUCCESS_PROBABILITY";

	public const string UI_TEXT_LOTTERY_NB_GENERAL = "UI_TEXT_LOTTERY_NB_GENERAL";
	public const string UI_TEXT_PLAYER_UID = "UI_TEXT_PLAYER_UID";
	
	/// <summary>
	/// The PVP rank award text comes as two section keys numbered 1 and 2.
	/// </summary>
	public const string UI_TEXT_PVP_RANK_AWARD_SECTION1 = "UI_TEXT_PVP_RANK_AWARD_SECTION1";
	public const string UI_TEXT_PVP_RANK_AWARD_SECTION2 = "UI_TEXT_PVP_RANK_AWARD_SECTION2";
	
	/// <summary>
	/// UI_TEXT_RANK_INDEX and UI_TEXT_RANK_NON are separate keys, so the text shown with a rank and
	/// the text shown without one come from different strings.
	/// </summary>
	public const string UI_TEXT_RANK_INDEX = "UI_TEXT_RANK_INDEX";
	public const string UI_TEXT_RANK_NON = "UI_TEXT_RANK_NON";
	
	public const string UI_TEXT_ARCADE_DUNGEON_INDEX_WITH_COLOR = "UI_TEXT_ARCADE_DUNGEON_INDEX_WITH_COLOR";
	public const string UI_TEXT_ARCADE_DUNGEON_INDEX = "UI_TEXT_ARCADE_DUNGEON_INDEX";
	public const string UI_TEXT_ARCADE_USED_COIN = "UI_TEXT_ARCADE_USED_COIN";
	public const string UI_TEXT_ARCADE_ADD_COIN_BY_TIME = "UI_TEXT_ARCADE_ADD_COIN_BY_TIME";
	public const string UI_TEXT_ARCADE_SCORE= "UI_TEXT_ARCADE_SCORE";
	public const string UI_TEXT_TAKE_AWARD = "UI_TEXT_TAKE_AWARD";
	
	public const string UI_TEXT_FINISH = "UI_TEXT_FINISH";
	public const string UI_TEXT_FINISHED = "UI_TEXT_FINISHED";
	public const string UI_TEXT_UNFINISH = "UI_TEXT_UNFINISH";
	
	public const string UI_TEXT_ENDLESS_SCORE_DESC1 = "UI_TEXT_ENDLESS_SCORE_DESC1";
	public const string UI_TEXT_ENDLESS_SCORE_DESC2 = "UI_TEXT_ENDLESS_SCORE_DESC2";
	public const string UI_TEXT_ENDLESS_SCORE_DESC3 = "UI_TEXT_ENDLESS_SCORE_DESC3";
	
	public const string UI_TEXT_LIEUTSLOT_INCREASE= "UI_TEXT_LIEUTSLOT_INCREASE";
	public const string UI_TEXT_SKILL_UPGRADE_MAX_LEVEL= "UI_TEXT_SKILL_UPGRADE_MAX_LEVEL";
	
	public const string UI_TEXT_ITEM_NAME_GOLD = "UI_TEXT_ITEM_NAME_GOLD";
	public const string UI_TEXT_ITEM_NAME_DIAMOND = "UI_TEXT_ITEM_NAME_DIAMOND";
	public const string UI_TEXT_ITEM_NAME_PVP_MONEY = "UI_TEXT_ITEM_NAME_PVP_MONEY";
	public const string UI_TEXT_ITEM_NAME_ARCADE_COIN = "UI_TEXT_ITEM_NAME_ARCADE_COIN";
	public const string UI_TEXT_ITEM_NAME_CREDIT_POINT = "UI_TEXT_ITEM_NAME_CREDIT_POINT";
	public const string UI_TEXT_ITEM_NAME_ACHIEVEMENT_POINT = "UI_TEXT_ITEM_NAME_ACHIEVEMENT_POINT";
	public const string UI_TEXT_ITEM_NAME_EXP = "UI_TEXT_ITEM_NAME_EXP";
	public const string UI_TEXT_ITEM_NAME_VIP_GOLD = "UI_TEXT_ITEM_NAME_VIP_GOLD";
	public const string UI_TEXT_ITEM_NAME_VIP_EXP = "UI_TEXT_ITEM_NAME_VIP_EXP";
	
	public const string UI_TEXT_EQUIPMENT_SET_NON = "UI_TEXT_EQUIPMENT_SET_NON";
	
	public const string UI_TEXT_EQUIP_ENHANCE_EXP = "UI_TEXT_EQUIP_ENHANCE_EXP";
	
	public const string UI_TEXT_PVP_CHALLENGE = "UI_TEXT_PVP_CHALLENGE";
	public const string UI_TEXT_PVP_VERSUS = "UI_TEXT_PVP_VERSUS";
	public const string UI_TEXT_PVP_SHOP_ITEM_NAME_GOLD = "UI_TEXT_PVP_SHOP_ITEM_NAME_GOLD";
	public const string UI_TEXT_PVP_SHOP_ITEM_NAME_DIAMOND = "UI_TEXT_PVP_SHOP_ITEM_NAME_DIAMOND";
	
	/// <summary>
	/// The pay-type name keys here, five in all, are separate strings with no shared prefix beyond
	/// UI_TEXT_PAY_TYPE_NAME_.
	/// </summary>
	public const string UI_TEXT_PAY_TYPE_NAME_OFFLINE = "UI_TEXT_PAY_TYPE_NAME_OFFLINE";
	public const string UI_TEXT_PAY_TYPE_NAME_THIRDPARTY = "UI_TEXT_PAY_TYPE_NAME_THIRDPARTY";
	
	public const string UI_TEXT_PAY_TYPE_NAME_ALIPAY = "UI_TEXT_PAY_TYPE_NAME_ALIPAY";
	public const string UI_TEXT_PAY_TYPE_NAME_WECHAT = "UI_TEXT_PAY_TYPE_NAME_WECHAT";
	public const string UI_TEXT_PAY_TYPE_NAME_XIAOMI = "UI_TEXT_PAY_TYPE_NAME_XIAOMI";
	public const string UI_TEXT_VIP_HEAD_ICON_NAME = "UI_TEXT_VIP_HEAD_ICON_NAME";
	
	/// <summary>
	/// The daily collection keys are numbered 1 to 3.
	/// </summary>
	public const string UI_TEXT_DUNGEON_DAILY_COLLECTION_1 = "UI_TEXT_DUNGEON_DAILY_COLLECTION_1";
	public const string UI_TEXT_DUNGEON_DAILY_COLLECTION_2 = "UI_TEXT_DUNGEON_DAILY_COLLECTION_2";
	public const string UI_TEXT_DUNGEON_DAILY_COLLECTION_3 = "UI_TEXT_DUNGEON_DAILY_COLLECTION_3";
	
	/// <summary>
	/// Three of these guide keys, FORTRESS_FINISH, COMBO_STATE and FACE_ENEMY_AUTO_ATK, have no
	/// _TELSAFEN twin in the set declared later. The other five each do.
	/// </summary>
	public const string GUIDE_TIP_FORTRESS_FINISH = "GUIDE_TIP_FORTRESS_FINISH";
	public const string GUIDE_TIP_TOUCH_CONTINUE = "GUIDE_TIP_TOUCH_CONTINUE";
	public const string GUIDE_TIP_COMBO_SKILL = "GUIDE_TIP_COMBO_SKILL";
	public const string GUIDE_TIP_TOUCH_CONTINUE2 = "GUIDE_TIP_TOUCH_CONTINUE2";
	public const string GUIDE_TIP_COMBO_STATE = "GUIDE_TIP_COMBO_STATE";
	public const string GUIDE_TIP_USE_SKILL = "GUIDE_TIP_USE_SKILL";
	public const string GUIDE_TIP_FACE_ENEMY_AUTO_ATK = "GUIDE_TIP_FACE_ENEMY_AUTO_ATK";
	public const string GUIDE_TIP_DOUBLE_CLICK_2_DODGE = "GUIDE_TIP_DOUBLE_CLICK_2_DODGE";
	
	public const string BATTLE_TIP_CASTLE_DESTROYED = "BATTLE_TIP_CASTLE_DESTROYED";
	public const string BATTLE_TIP_BUILDING_DESTROYED = "BATTLE_TIP_BUILDING_DESTROYED";
	public const string BATTLE_TIP_TIME_IS_UP = "BATTLE_TIP_TIME_IS_UP";
	public const string BATTLE_TIP_CARRIAGE_DESTROYED = "BATTLE_TIP_CARRIAGE_DESTROYED";
	public const string BATTLE_TIP_MONSTER_FINISHED = "BATTLE_TIP_MONSTER_FINISHED";
	public const string BATTLE_TIP_PUNISHMENT_ARRIVAL = "BATTLE_TIP_PUNISHMENT_ARRIVAL";
	public const string BATTLE_TIP_LAST_WAVE = "BATTLE_TIP_LAST_WAVE";
	public const string BATTLE_TIP_END_IN_SIGHT = "BATTLE_TIP_END_IN_SIGHT";
	/// <summary>
	/// There are separate constants for 3, 2 and 1 remaining barracks, not one format string. A
	/// count of 0 or of 4 or more has no key here, and the same holds for the hostage keys that
	/// follow.
	/// </summary>
	public const string BATTLE_TIP_REMAIN_3_BARRACK = "BATTLE_TIP_REMAIN_3_BARRACK";
	public const string BATTLE_TIP_REMAIN_2_BARRACK = "BATTLE_TIP_REMAIN_2_BARRACK";
	public const string BATTLE_TIP_REMAIN_1_BARRACK = "BATTLE_TIP_REMAIN_1_BARRACK";
	public const string BATTLE_TIP_REMAIN_3_HOSTAGE = "BATTLE_TIP_REMAIN_3_HOSTAGE";
	public const string BATTLE_TIP_REMAIN_2_HOSTAGE = "BATTLE_TIP_REMAIN_2_HOSTAGE";
	public const string BATTLE_TIP_REMAIN_1_HOSTAGE = "BATTLE_TIP_REMAIN_1_HOSTAGE";
	public const string BATTLE_UI_ASSIST_MODE = "BATTLE_UI_ASSIST_MODE";
	public const string BATTLE_UI_LEVEL_PROGRESS = "BATTLE_UI_LEVEL_PROGRESS";
	public const string BATTLE_UI_ENDLESS_STAGE_INDEX = "BATTLE_UI_ENDLESS_STAGE_INDEX";
	public const string BATTLE_UI_PVP_HP_COMPARE_LESS = "BATTLE_UI_PVP_HP_COMPARE_LESS";
	public const string BATTLE_UI_PVP_HP_COMPARE_MORE = "BATTLE_UI_PVP_HP_COMPARE_MORE";
	public const string BATTLE_UI_ENDLESS_EXIT = "BATTLE_UI_ENDLESS_EXIT";
	public const string BATTLE_UI_PVP_EXIT = "BATTLE_UI_ENDLESS_EXIT";
	public const string BATTLE_UI_CRITICAL = "BATTLE_UI_CRITICAL";
	/// <summary>
	/// The first-pass and plunder award keys come in gold and diamond or gold and gem pairs. Each
	/// currency has its own string.
	/// </summary>
	public const string BATTLE_UI_FIRST_PASS_DUNGEON_AWARD_GOLD = "BATTLE_UI_FIRST_PASS_DUNGEON_AWARD_GOLD";
	public const string BATTLE_UI_FIRST_PASS_DUNGEON_AWARD_DIAMOND = "BATTLE_UI_FIRST_PASS_DUNGEON_AWARD_DIAMOND";
	public const string BATTLE_UI_PLUNDER_AWARD_GOLD = "BATTLE_UI_PLUNDER_AWARD_GOLD";
	public const string BATTLE_UI_PLUNDER_AWARD_GEM = "BATTLE_UI_PLUNDER_AWARD_GEM";
	
	/// <summary>
	/// LOADING_TIP_8WORD and LOADING_TIP_FINISH are loading-screen keys that follow the same
	/// value-equals-name rule.
	/// </summary>
	public const string LOADING_TIP_8WORD = "LOADING_TIP_8WORD";
	public const string LOADING_TIP_FINISH = "LOADING_TIP_FINISH";
	
	/// <summary>
	/// The notification message keys are two separate strings, one for the fortress and one for
	/// sign-in.
	/// </summary>
	public const string NOTIFICATION_MSG_FORTRESS_FINISH = "NOTIFICATION_MSG_FORTRESS_FINISH";
	public const string NOTIFICATION_MSG_NOON_SIGNIN = "NOTIFICATION_MSG_NOON_SIGNIN";
	
	public const string LOGIN_TIP_CLICK_2_START = "LOGIN_TIP_CLICK_2_START";
	
	public const string BTN_SETTING_TEXT = "BTN_SETTING_TEXT";
	public const string UI_TEXT_ACCOUNT = "UI_TEXT_ACCOUNT";
	public const string BTN_HELP_TEXT = "BTN_HELP_TEXT";
	public const string BTN_ABOUT_TEXT = "BTN_ABOUT_TEXT";
	public const string BTN_SERVICE_TEXT = "BTN_SERVICE_TEXT";
	/// <summary>
	/// The GAME_ constants pair a _TITLE key with a value key, for example GAME_NAME_TITLE with
	/// GAME_NAME. Both halves are plain keys, not the text itself.
	/// </summary>
	public const string GAME_NAME_TITLE = "GAME_NAME_TITLE";
	public const string GAME_VERSION_TITLE = "GAME_VERSION_TITLE";
	public const string GAME_COMPONY_TITLE = "GAME_COMPONY_TITLE";
	public const string GAME_CUSTOMER_SERVICE_TELEPHONE_TITLE = "GAME_CUSTOMER_SERVICE_TELEPHONE_TITLE";
	public const string GAME_CUSTOMER_SERVICE_TELEPHONE_TITLE2 = "GAME_CUSTOMER_SERVICE_TELEPHONE_TITLE2";
	public const string GAME_CUSTOMER_EMAIL_TITLE = "GAME_CUSTOMER_EMAIL_TITLE";
	public const string GAME_NAME = "GAME_NAME";
	public const string GAME_NAME_FREE = "GAME_NAME_FREE";
	public const string GAME_COMPONY = "GAME_COMPONY";
	
	/// <summary>
	/// The sixteen UI_MAIN_MENU keys each repeat their member name, one per main-menu entry.
	/// </summary>
	public const string UI_MAIN_MENU_ACTIVITY = "UI_MAIN_MENU_ACTIVITY";
	public const string UI_MAIN_MENU_NOTICE = "UI_MAIN_MENU_NOTICE";
	public const string UI_MAIN_MENU_FIRST_CHARGE_GIFT = "UI_MAIN_MENU_FIRST_CHARGE_GIFT";
	public const string UI_MAIN_MENU_DIAMOND_GROW_GIFT = "UI_MAIN_MENU_DIAMOND_GROW_GIFT";
	public const string UI_MAIN_MENU_GOD_GENERAL_GIFT = "UI_MAIN_MENU_GOD_GENERAL_GIFT";
	public const string UI_MAIN_MENU_VIP = "UI_MAIN_MENU_VIP";
	public const string UI_MAIN_MENU_MONTH_CARD = "UI_MAIN_MENU_MONTH_CARD";
	public const string UI_MAIN_MENU_SIGN = "UI_MAIN_MENU_SIGN";
	public const string UI_MAIN_MENU_DAILY_TASK = "UI_MAIN_MENU_DAILY_TASK";
	public const string UI_MAIN_MENU_RANK = "UI_MAIN_MENU_RANK";
	public const string UI_MAIN_MENU_LIEUTENANT_CARD = "UI_MAIN_MENU_LIEUTENANT_CARD";
	public const string UI_MAIN_MENU_LOTTERY = "UI_MAIN_MENU_LOTTERY";
	public const string UI_MAIN_MENU_GENERAL = "UI_MAIN_MENU_GENERAL";
	public const string UI_MAIN_MENU_MAIL = "UI_MAIN_MENU_MAIL";
	public const string UI_MAIN_MENU_ACHIEVEMENT = "UI_MAIN_MENU_ACHIEVEMENT";
	public const string UI_MAIN_MENU_SHOP = "UI_MAIN_MENU_SHOP";
	
	public const string UI_SHOP_CORNUCOPIA_DESC = "UI_SHOP_CORNUCOPIA_DESC";
	public const string UI_SHOP_PAY_TYPE_SHOTMSG = "UI_SHOP_PAY_TYPE_SHOTMSG";
	public const string UI_SHOP_PAY_TYPE_THIRDPARTY = "UI_SHOP_PAY_TYPE_THIRDPARTY";
	
	/// <summary>
	/// UI_AWARD_NAME_1 and UI_AWARD_NAME_2 are declared apart from each other, with other keys in
	/// between.
	/// </summary>
	public const string UI_AWARD_NAME_1 = "UI_AWARD_NAME_1";
	public const string UI_CHARGE = "UI_CHARGE";
	public const string UI_TO_BE_CONTINUE = "UI_TO_BE_CONTINUE";
	public const string UI_TODO_TITLE = "UI_TODO_TITLE";
	
	public const string UI_AWARD_NAME_2 = "UI_AWARD_NAME_2";
	public const string UI_LEVEL_GIFT_MY_LEVEL = "UI_LEVEL_GIFT_MY_LEVEL";
	
	public const string UI_DAILY_TASK_TITLE = "UI_DAILY_TASK_TITLE";
	
	public const string BTN_GOTO = "BTN_GOTO";
	public const string BTN_FIGHT = "BTN_FIGHT";
	public const string UI_DUNGEON_AWARD = "UI_DUNGEON_AWARD";
	public const string UI_DUNGEON_PASS_CONDITION = "UI_DUNGEON_PASS_CONDITION";
	
	public const string BTN_FREE_TEXT = "BTN_FREE_TEXT";
	public const string UI_LOTTERY_FREE_COUNT = "UI_LOTTERY_FREE_COUNT";
	public const string UI_LOTTERY_ONE_DESC = "UI_LOTTERY_ONE_DESC";
	public const string UI_LOTTERY_SPCIAL_DESC = "UI_LOTTERY_SPCIAL_DESC";
	public const string UI_LOTTERY_EQUIPMENT_DESC = "UI_LOTTERY_EQUIPMENT_DESC";
	
	public const string UI_LOTTERY_RESULT_TIP = "UI_LOTTERY_RESULT_TIP";
	public const string BTN_LOTTERY_NEW_GENERAL = "BTN_LOTTERY_NEW_GENERAL";
	
	public const string BTN_ON_BATTLE = "BTN_ON_BATTLE";
	public const string BTN_SET_BATTLE = "BTN_SET_BATTLE";
	public const string BTN_UPGRADE = "BTN_UPGRADE";
	public const string BTN_BACK = "BTN_BACK";
	
	/// <summary>
	/// The UI_GENERAL_UPGRADE keys and the two skill title keys keep the value-equals-name rule.
	/// </summary>
	public const string UI_GENERAL_UPGRADE_EXP = "UI_GENERAL_UPGRADE_EXP";
	public const string UI_GENERAL_UPGRADE_TITLE = "UI_GENERAL_UPGRADE_TITLE";
	public const string UI_GENERAL_UPGRADE_EMPTY = "UI_GENERAL_UPGRADE_EMPTY";
	public const string UI_GENERAL_UPGRADE_TIP = "UI_GENERAL_UPGRADE_TIP";
	public const string UI_GENERAL_FORTRESS_SKILL_TITLE = "UI_GENERAL_FORTRESS_SKILL_TITLE";
	public const string UI_GENERAL_SKILL_TITLE = "UI_GENERAL_SKILL_TITLE";
	
	public const string UI_SKILL_UPGRADE_NORMAL_NAME = "UI_SKILL_UPGRADE_NORMAL_NAME";
	public const string UI_SKILL_UPGRADE_TRAINNING_NAME = "UI_SKILL_UPGRADE_TRAINNING_NAME";
	public const string UI_SKILL_UPGRADE_ENABLE_STUDY = "UI_SKILL_UPGRADE_ENABLE_STUDY";
	
	public const string BTN_EQUIP = "BTN_EQUIP";
	public const string BTN_UPGRADE_MAX = "BTN_UPGRADE_MAX";
	public const string UI_SKILL_UPGRADE_TIP = "UI_SKILL_UPGRADE_TIP";
	
	public const string NORMAL_SKILL_TITLE = "NORMAL_SKILL_TITLE";
	public const string GESTURE_SKILL_TITLE = "GESTURE_SKILL_TITLE";
	public const string TRAINNING_SKILL_TITLE = "TRAINNING_SKILL_TITLE";
	
	public const string UI_EQUIP_PROPERTY_TITLE = "UI_EQUIP_PROPERTY_TITLE";
	public const string UI_EQUIP_SET_TITLE = "UI_EQUIP_SET_TITLE";
	
	/// <summary>
	/// BTN_INHERIT, BTN_ENHANCE and BTN_SELL are button-label keys in the same upper-case BTN_ form
	/// as the other buttons.
	/// </summary>
	public const string BTN_INHERIT = "BTN_INHERIT";
	public const string BTN_ENHANCE = "BTN_ENHANCE";
	public const string BTN_SELL = "BTN_SELL";
	
	public const string BTN_HERO_TYPE = "BTN_HERO_TYPE";
	public const string BTN_HERO_CAMP = "BTN_HERO_CAMP";
	
	/// <summary>
	/// The head-setting keys split into two groups: one pair of button keys and a group of title
	/// and state keys.
	/// </summary>
	public const string UI_TEXT_HEAD_SETTING_ICON_BUTTON = "UI_TEXT_HEAD_SETTING_ICON_BUTTON";
	public const string UI_TEXT_HEAD_SETTING_FRAME_BUTTON = "UI_TEXT_HEAD_SETTING_FRAME_BUTTON";
	
	public const string UI_TEXT_HEAD_SETTING_ICON_TITLE = "UI_TEXT_HEAD_SETTING_ICON_TITLE";
	public const string UI_TEXT_HEAD_SETTING_FRAME_TITLE = "UI_TEXT_HEAD_SETTING_FRAME_TITLE";
	public const string UI_TEXT_HEAD_SETTING_BUTTON_USE = "UI_TEXT_HEAD_SETTING_BUTTON_USE";
	public const string UI_TEXT_HEAD_SETTING_STATE_INUSE = "UI_TEXT_HEAD_SETTING_STATE_INUSE";
	public const string UI_TEXT_HEAD_SETTING_STATE_LOCK = "UI_TEXT_HEAD_SETTING_STATE_LOCK";
	
	/// <summary>
	/// Tip_STAMINA_LIMIT and Tip_NoSTAMINA mix case within the value, and the value must be matched
	/// exactly as written.
	/// </summary>
	public const string Tip_STAMINA_LIMIT = "Tip_STAMINA_LIMIT";
	public const string Tip_NoSTAMINA = "Tip_NoSTAMINA";
	
	
	/// <summary>
	/// UI_TEXT_ON and UI_TEXT_OFF are a pair of separate keys, one for each state of a switch.
	/// </summary>
	public const string UI_TEXT_ON = "UI_TEXT_ON";
	public const string UI_TEXT_OFF = "UI_TEXT_OFF";
	
	/// <summary>
	/// A parallel set of guide keys with the _TELSAFEN suffix. The suffix is kept as it stands
	/// because it is part of the lookup key.
	/// </summary>
	public const string GUIDE_TIP_TOUCH_CONTINUE_TELSAFEN = "GUIDE_TIP_TOUCH_CONTINUE_TELSAFEN";
	public const string GUIDE_TIP_COMBO_SKILL_TELSAFEN = "GUIDE_TIP_COMBO_SKILL_TELSAFEN";
	public const string GUIDE_TIP_TOUCH_CONTINUE2_TELSAFEN = "GUIDE_TIP_TOUCH_CONTINUE2_TELSAFEN";
	public const string GUIDE_TIP_USE_SKILL_TELSAFEN = "GUIDE_TIP_USE_SKILL_TELSAFEN";
	public const string GUIDE_TIP_DOUBLE_CLICK_2_DODGE_TELSAFEN = "GUIDE_TIP_DOUBLE_CLICK_2_DODGE_TELSAFEN";
	
	/// <summary>
	/// Guide steps 3 to 9 exist only in the _TELSAFEN set. The unsuffixed set above stops at step
	/// 2.
	/// </summary>
	public const string GUIDE_TIP_TOUCH_CONTINUE3_TELSAFEN = "GUIDE_TIP_TOUCH_CONTINUE3_TELSAFEN";
	public const string GUIDE_TIP_TOUCH_CONTINUE4_TELSAFEN = "GUIDE_TIP_TOUCH_CONTINUE4_TELSAFEN";
	public const string GUIDE_TIP_TOUCH_CONTINUE5_TELSAFEN = "GUIDE_TIP_TOUCH_CONTINUE5_TELSAFEN";
	public const string GUIDE_TIP_TOUCH_CONTINUE6_TELSAFEN = "GUIDE_TIP_TOUCH_CONTINUE6_TELSAFEN";
	public const string GUIDE_TIP_TOUCH_CONTINUE7_TELSAFEN = "GUIDE_TIP_TOUCH_CONTINUE7_TELSAFEN";
	public const string GUIDE_TIP_TOUCH_CONTINUE8_TELSAFEN = "GUIDE_TIP_TOUCH_CONTINUE8_TELSAFEN";
	public const string GUIDE_TIP_TOUCH_CONTINUE9_TELSAFEN = "GUIDE_TIP_TOUCH_CONTINUE9_TELSAFEN";
	
	public const string UI_TEXT_PVP_TITLE = "UI_TEXT_PVP_TITLE";
	
	/// <summary>
	/// The plunder record keys cover attack and defence, both alone and with a win or lose outcome,
	/// so there are six record strings in all.
	/// </summary>
	public const string UI_TEXT_PLUNDER_TITLE = "UI_TEXT_PLUNDER_TITLE";
	public const string UI_TEXT_PLUNDER_FIGHT_LIST_TITLE = "UI_TEXT_PLUNDER_FIGHT_LIST_TITLE";
	public const string UI_TEXT_PLUNDER_ENEMY_LIST_TITLE = "UI_TEXT_PLUNDER_ENEMY_LIST_TITLE";
	public const string UI_TEXT_PLUNDER_PROFITS_TITLE = "UI_TEXT_PLUNDER_PROFITS_TITLE";
	public const string UI_TEXT_PLUNDER_BTN_TEXT_FIGHT = "UI_TEXT_PLUNDER_BTN_TEXT_FIGHT";
	public const string UI_TEXT_COMMON_REFRESH = "UI_TEXT_COMMON_REFRESH";
	public const string UI_TEXT_COMMON_REFRESH_COUNTDOWN = "UI_TEXT_COMMON_REFRESH_COUNTDOWN";
	public const string UI_TEXT_PLUNDER_FIGHT_RECORD = "UI_TEXT_PLUNDER_FIGHT_RECORD";
	public const string UI_TEXT_PLUNDER_FIGHT_COUNT = "UI_TEXT_PLUNDER_FIGHT_COUNT";
	public const string UI_TEXT_PLUNDER_TIP = "UI_TEXT_PLUNDER_TIP";
	public const string UI_TEXT_PLUNDER_BTN_TEXT_DAILY_COLLECTION = "UI_TEXT_PLUNDER_BTN_TEXT_DAILY_COLLECTION";
	public const string UI_TEXT_PLUNDER_TIP_DAILY_COLLECTION = "UI_TEXT_PLUNDER_TIP_DAILY_COLLECTION";
	public const string UI_TEXT_PLUNDER_PROFITS_TIP = "UI_TEXT_PLUNDER_PROFITS_TIP";
	public const string UI_TEXT_PLUNDER_DEF_LOSE_COUNT = "UI_TEXT_PLUNDER_DEF_LOSE_COUNT";
	public const string UI_TEXT_PLUNDER_ATK_WIN_COUNT = "UI_TEXT_PLUNDER_ATK_WIN_COUNT";
	public const string UI_TEXT_PLUNDER_PROFITS_TOTAL = "UI_TEXT_PLUNDER_PROFITS_TOTAL";
	public const string UI_TEXT_ITEM_NAME_MATERIAL = "UI_TEXT_ITEM_NAME_MATERIAL";
	public const string UI_TEXT_PLUNDER_RECORD_ATK = "UI_TEXT_PLUNDER_RECORD_ATK";
	public const string UI_TEXT_PLUNDER_RECORD_DEF = "UI_TEXT_PLUNDER_RECORD_DEF";
	public const string UI_TEXT_PLUNDER_RECORD_DEF_WIN = "UI_TEXT_PLUNDER_RECORD_DEF_WIN";
	public const string UI_TEXT_PLUNDER_RECORD_ATK_LOSE = "UI_TEXT_PLUNDER_RECORD_ATK_LOSE";
	public const string UI_TEXT_PLUNDER_RECORD_DEF_LOSE = "UI_TEXT_PLUNDER_RECORD_DEF_LOSE";
	public const string UI_TEXT_PLUNDER_RECORD_ATK_WIN = "UI_TEXT_PLUNDER_RECORD_ATK_WIN";
	
	/// <summary>
	/// There are four time-unit keys, from second to day. No week or month key exists in this
	/// class.
	/// </summary>
	public const string UI_TEXT_PLUNDER_RECORD_TIME_SECOND = "UI_TEXT_PLUNDER_RECORD_TIME_SECOND";
	public const string UI_TEXT_PLUNDER_RECORD_TIME_MINUTE = "UI_TEXT_PLUNDER_RECORD_TIME_MINUTE";
	public const string UI_TEXT_PLUNDER_RECORD_TIME_HOUR = "UI_TEXT_PLUNDER_RECORD_TIME_HOUR";
	public const string UI_TEXT_PLUNDER_RECORD_TIME_DAY = "UI_TEXT_PLUNDER_RECORD_TIME_DAY";
	public const string UI_TEXT_PLUNDER_DUNGEON = "UI_TEXT_PLUNDER_DUNGEON";
	
	
	public const string UI_TEXT_COLLECTION_TOTAL_ITEM = "UI_TEXT_COLLECTION_TOTAL_ITEM";
	
	/// <summary>
	/// Saving, uploading and downloading account data each have their own key. The download case
	/// with no daily count left has a separate key.
	/// </summary>
	public const string UI_TEXT_MAIN_MENU_ACCOUNT_SAVE = "UI_TEXT_MAIN_MENU_ACCOUNT_SAVE";
	public const string UI_TEXT_UPLOAD_DATA = "UI_TEXT_UPLOAD_DATA";
	public const string UI_TEXT_DOWNLOAD_DATA = "UI_TEXT_DOWNLOAD_DATA";
	public const string UI_TEXT_DOWNLOAD_DATA_NO_DAILY_COUNT = "UI_TEXT_DOWNLOAD_DATA_NO_DAILY_COUNT";
	/// <summary>
	/// The daily purchase state has three keys: a limit, sold out, and a no-limit key.
	/// </summary>
	public const string UI_TEXT_DAILY_BUY_LIMIT = "UI_TEXT_DAILY_BUY_LIMIT";
	public const string UI_TEXT_DAILY_SOLD_OUT = "UI_TEXT_DAILY_SOLD_OUT";
	public const string UI_TEXT_DAILY_BUY_LIMIT_NON = "UI_TEXT_DAILY_BUY_LIMIT_NON";
	
	public const string UI_TEXT_USER_DATA_RULES_ANDROID = "UI_TEXT_USER_DATA_RULES_ANDROID";
	public const string UI_TEXT_USER_DATA_DOWNLOAD_WARNING = "UI_TEXT_USER_DATA_DOWNLOAD_WARNING";
	public const string UI_TEXT_USER_DATA_DOWNLOAD_NO_DATA = "UI_TEXT_USER_DATA_DOWNLOAD_NO_DATA";
	
	public const string UI_TEXT_ACCOUNT_RULES_TITLE = "UI_TEXT_ACCOUNT_RULES_TITLE";
	
	public const string UI_TEXT_DAILY_ONCE = "UI_TEXT_DAILY_ONCE";
	
	/// <summary>
	/// Tip_Wait_For_Connectting and Tip_Wait_For_Checking keep their values exactly as spelled,
	/// since each value repeats its name.
	/// </summary>
	public const string Tip_Wait_For_Connectting = "Tip_Wait_For_Connectting";
	public const string Tip_Wait_For_Checking = "Tip_Wait_For_Checking";
	
	/// <summary>
	/// Each of the three lottery kinds, one, special and equipment, has a pair of tip keys numbered
	/// 1 and 2.
	/// </summary>
	public const string UI_TEXT_LOTTERY_TIP_ONE_1 = "UI_TEXT_LOTTERY_TIP_ONE_1";
	public const string UI_TEXT_LOTTERY_TIP_ONE_2 = "UI_TEXT_LOTTERY_TIP_ONE_2";
	
	public const string UI_TEXT_LOTTERY_TIP_SPECIAL_1 = "UI_TEXT_LOTTERY_TIP_SPECIAL_1";
	public const string UI_TEXT_LOTTERY_TIP_SPECIAL_2 = "UI_TEXT_LOTTERY_TIP_SPECIAL_2";
	
	public const string UI_TEXT_LOTTERY_TIP_EQUIPMENT_1 = "UI_TEXT_LOTTERY_TIP_EQUIPMENT_1";
	public const string UI_TEXT_LOTTERY_TIP_EQUIPMENT_2 = "UI_TEXT_LOTTERY_TIP_EQUIPMENT_2";
	
	/// <summary>
	/// The account-check warning and exit keys keep the upper-case TIP_ prefix.
	/// </summary>
	public const string TIP_ACCOUNT_CHECK_WARNNING = "TIP_ACCOUNT_CHECK_WARNNING";
	public const string TIP_ACCOUNT_CHECK_EXIT = "TIP_ACCOUNT_CHECK_EXIT";
	
	public const string UI_TEXT_LOCAL_AREA = "UI_TEXT_LOCAL_AREA";
	
	public const string UI_TEXT_CHANGEEQUIPMENT = "UI_TEXT_CHANGEEQUIPMENT";
	public const string UI_TEXT_CURRENTACHIEVEMENT = "UI_TEXT_CURRENTACHIEVEMENT";
	public const string UI_TIP_PAY = "UI_TIP_PAY";
	public const string UI_TIP_UNLOCKED = "UI_TIP_UNLOCKED";
	public const string UI_TEXT_REDEEM_CODE = "UI_TEXT_REDEEM_CODE";
	public const string UI_TEXT_FEEDBACK = "UI_TEXT_FEEDBACK";
	
	/// <summary>
	/// FUNC_UNLOCK_TEXT_BY_EXPERT_DUNGEON is the third unlock key, alongside the dungeon and level
	/// variants declared earlier.
	/// </summary>
	public const string FUNC_UNLOCK_TEXT_BY_EXPERT_DUNGEON = "FUNC_UNLOCK_TEXT_BY_EXPERT_DUNGEON";
	public const string UI_CAN_NOT_LEARN_SKILL = "UI_CAN_NOT_LEARN_SKILL";
	public const string UI_STUDY_SKILL = "UI_STUDY_SKILL";
	public const string UI_LEVEL_MAX = "UI_LEVEL_MAX";
	public const string UI_STAMINA = "UI_STAMINA";
	public const string UI_SWEEP = "UI_SWEEP";
	
	/// <summary>
	/// The CLEAR keys follow the same rule: CLEAR_OPEN_1 and CLEAR_OPEN_2 are two separate strings,
	/// not a format with a number.
	/// </summary>
	public const string CLEAR_LEVEL_COUNT_TIP = "CLEAR_LEVEL_COUNT_TIP";
	public const string CLEAR_OPEN_1 = "CLEAR_OPEN_1";
	public const string CLEAR_OPEN_2 = "CLEAR_OPEN_2";
	/// <summary>
	/// RAVEN_CHALLENGE_LIMIT and RAVEN_STOLEN_POOR, the last members, are plain keys whose values
	/// repeat their names.
	/// </summary>
	public const string RAVEN_CHALLENGE_LIMIT = "RAVEN_CHALLENGE_LIMIT";
	public const string RAVEN_STOLEN_POOR = "RAVEN_STOLEN_POOR";
}
