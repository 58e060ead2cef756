// The PlayerPrefs keys of the player's saved data, and the small enums their callers use.
using System;

public static class UserDataDef
{
	// One key per GlobalDef.UserPro index: the member's own name, e.g. "PRO_EXP", or for the values the
	// /userMonitor report reads (HttpMsgHandler.sendStatisticsRequest) the name it reads them by.
	public static readonly string[] UserProName = Array.ConvertAll((GlobalDef.UserPro[])Enum.GetValues(typeof(GlobalDef.UserPro)), ProName);

	static string ProName(GlobalDef.UserPro p)
	{
		switch (p)
		{
		case GlobalDef.UserPro.PRO_USERNAME: return "userName";
		case GlobalDef.UserPro.PRO_MAINHERO: return "mainHero";
		case GlobalDef.UserPro.PRO_GOLD: return "gold";
		case GlobalDef.UserPro.PRO_DIAMOND: return "diamond";
		case GlobalDef.UserPro.PRO_LEVEL: return "level";
		case GlobalDef.UserPro.PRO_VIPLEVEL: return "vipLevel";
		case GlobalDef.UserPro.PRO_DUNGEON_LAST_ID: return "dungeon_last_id";
		case GlobalDef.UserPro.PRO_DUNGEON_STAR_AWARD: return "dungeon_star_award";
		case GlobalDef.UserPro.PRO_SPECIAL_DUNGEON_LAST_ID: return "special_dungeon_last_id";
		case GlobalDef.UserPro.PRO_ENDLESS_STEP: return "pro_endLess_step";
		case GlobalDef.UserPro.PRO_ENDLESS_HIGHSCORE: return "endless_highscore";
		case GlobalDef.UserPro.PRO_ENDLESS_MONSTERKILLS: return "endless_monsterkills";
		case GlobalDef.UserPro.PRO_ENDLESS_BOSSKILLS: return "endless_bosskills";
		case GlobalDef.UserPro.PRO_GOD_EQUIP_1: return "buy_god_equip_1";
		case GlobalDef.UserPro.PRO_GOD_EQUIP_2: return "buy_god_equip_2";
		default: return p.ToString();
		}
	}

	public enum Money { gold = GlobalDef.MoneyType.MONEY_GOLD, diamond = GlobalDef.MoneyType.MONEY_DIAMOND }
	public enum BitFunction { DailyTask = 0x01, FriendSendDaily = 0x02 }	// bits of UserData.functionClose
	public enum VipType { VIP3 = 3 }
}
