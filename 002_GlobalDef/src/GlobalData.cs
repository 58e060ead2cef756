// The game's shared constants (ids, pay ids, billing keys) and run-time flags.
using System.Collections.Generic;

public class GlobalData
{
	public const string GAME_ID = "1";
	public const string CUSTOMER_SERVICE_TELEPHONE = "400-000-0000";

	// Random rolls of drops and lotteries run over [0, PROBABILITY_MAX).
	public const int PROBABILITY_MAX = 100;

	// Potions (medicine) 0..2 and their daily caps and lottery weights.
	public static int[] FUNCTION_MEDICINE_ID = { 550001, 550002, 550003 };
	public static List<int> FUNCTION_EXP_MEDICINE_ID = new List<int> { 550004 };
	public static List<int> FUNCTION_MEDICINE_DAILY_DROP_MAX_ID = new List<int> { 850096, 850097, 850098 };
	public static List<int> FUNCTION_MEDICINE_LOTTERY_PROBABILITY = new List<int> { 40, 30, 30 };
	public static List<int> MEDICINE_LOTTERY_DAILY_PROBABILITY = new List<int> { 30, 30, 30 };
	public const int DAILY_DIAMOND_DROP_MAX_ID = 850095;

	public static List<int> BATTLE_REVIVE_COST_DIAMOND = new List<int> { 10, 20, 50 };

	public const int GOD_GENERAL_ID_SUNSHANGXIANG = 100003;
	public const int GOD_GENERAL_ID_DIAOCHAN = 100004;
	public static int[] UI_GOD_GENERAL_ID = { GOD_GENERAL_ID_SUNSHANGXIANG, GOD_GENERAL_ID_DIAOCHAN };

	// The god-equipment trial's dungeon (TryGodEquip): its end gives the hero's own gear back.
	public const int GUIDE_DUNGEON_ID = 360005;
	public const int GUIDE_DUNGEON_ID2 = 360002;
	public const int GUIDE_DUNGEON_ID4 = 360004;
	public const int GUIDE_DUNGEON_ID8 = 360008;
	// Arena and plunder fights (UIBattlePanel.ShowGameEnd reports them by this dungeon).
	public const int PVP_DUNGEON_ID = 399101;

	// Pay ids of the goods bought outside the shop table (kept apart from its ids).
	public const int PAY_ID_LEVEL_GIFT_BAG = 9006;
	public const int PAY_ID_REVIVE = 9008;
	public const int PAY_ID_LEGENDARY_WEAPON = 9009;
	public const int PAY_ID_LEGENDARY_EQUIP = 9010;
	public const int PAY_ID_MONTH_CARD = 9011;
	public const int PAY_ID_FOREVER_CARD = 9012;
	public const int PAY_ID_DAILY6_GIFT_BAG = 9013;

	// Their rows in the channel billing table.
	public const string SHOP_ITEM_CHANNELBILLING_LEVEL_GIFT = "level_gift";
	public const string SHOP_ITEM_CHANNELBILLING_BATTLE_REVIVE = "battle_revive";
	public const string SHOP_ITEM_CHANNELBILLING_LEGENDARY_WEAPON = "legendary_weapon";
	public const string SHOP_ITEM_CHANNELBILLING_LEGENDARY_EQUIP = "legendary_equip";
	public const string SHOP_ITEM_CHANNELBILLING_MANTH_CARD = "month_card";
	public const string SHOP_ITEM_CHANNELBILLING_FOREVER_CARD = "forever_card";
	public const string SHOP_ITEM_CHANNELBILLING_DAILY6_GIFT = "daily6_gift";

	// Set by the login server's switch answer.
	public static bool readHttpAccountSwitch = false;
	public static bool accountSwitch = false;
	public static bool pvpEnabled = false;
	public static bool arcadeEnabled = false;
	public static bool battleBlood = false;
	public static bool battleDeadBody = false;
	public static bool lotteryCtrl = false;
	public static bool clearLevel = false;
	public static int closeDebug = 0;

	public static bool bUseAccountCheck = false;
	public static bool bUseGA = true;
	public static bool bUsePriceMin = false;
	public static bool bUseRemoteLog = false;
	public static bool bAutoGift = true;

	public static bool isLogin = false;
	public static bool isSaveData = false;
	public static bool isUnlock = false;
	public static bool bLoginEnterGame = false;
	public static bool bLoadRecordSuccess = false;
	public static bool bAppQuit = false;

	public static string rulesParent = string.Empty;
	public static int showRegisterOrLogin = 0;

	public static bool bPrintDailyRefreshLog = false;
	public static string dailyRefreshLog = string.Empty;

	public static void AddDailyRefreshLog(string log)
	{
		if (bPrintDailyRefreshLog)
		{
			dailyRefreshLog += log + "\n";
		}
	}
}
