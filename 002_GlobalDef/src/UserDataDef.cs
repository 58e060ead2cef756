// The PlayerPrefs keys of the player's saved data, and the small enums their callers use.
using System;

public static class UserDataDef
{
	// One key per GlobalDef.UserPro index: the member's own name, e.g. "PRO_EXP", or for the values the
	// /userMonitor report reads (HttpMsgHandler.sendStatisticsRequest) the name it reads them by.
	public static readonly string[] UserProName = Array.ConvertAll((GlobalDef.UserPro[])Enum.GetValues(typeof(GlobalDef.UserPro)), p => p switch
	{
		GlobalDef.UserPro.PRO_USERNAME => "userName",
		GlobalDef.UserPro.PRO_MAINHERO => "mainHero",
		GlobalDef.UserPro.PRO_GOLD => "gold",
		GlobalDef.UserPro.PRO_DIAMOND => "diamond",
		GlobalDef.UserPro.PRO_LEVEL => "level",
		GlobalDef.UserPro.PRO_VIPLEVEL => "vipLevel",
		GlobalDef.UserPro.PRO_DUNGEON_LAST_ID => "dungeon_last_id",
		GlobalDef.UserPro.PRO_DUNGEON_STAR_AWARD => "dungeon_star_award",
		GlobalDef.UserPro.PRO_SPECIAL_DUNGEON_LAST_ID => "special_dungeon_last_id",
		GlobalDef.UserPro.PRO_ENDLESS_STEP => "pro_endLess_step",
		GlobalDef.UserPro.PRO_ENDLESS_HIGHSCORE => "endless_highscore",
		GlobalDef.UserPro.PRO_ENDLESS_MONSTERKILLS => "endless_monsterkills",
		GlobalDef.UserPro.PRO_ENDLESS_BOSSKILLS => "endless_bosskills",
		GlobalDef.UserPro.PRO_GOD_EQUIP_1 => "buy_god_equip_1",
		GlobalDef.UserPro.PRO_GOD_EQUIP_2 => "buy_god_equip_2",
		_ => p.ToString()
	});

	public enum Money { gold = GlobalDef.MoneyType.MONEY_GOLD, diamond = GlobalDef.MoneyType.MONEY_DIAMOND }
	public enum BitFunction { DailyTask = 0x01, FriendSendDaily = 0x02 }	// bits of UserData.functionClose
	public enum VipType { VIP3 = 3 }
}
