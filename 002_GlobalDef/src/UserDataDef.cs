// The PlayerPrefs keys of the player's saved data, and the small enums their callers use.
using System;

public static class UserDataDef
{
	// One key per GlobalDef.UserPro index: the member's own name, e.g. "PRO_GOLD".
	public static readonly string[] UserProName = Enum.GetNames(typeof(GlobalDef.UserPro));

	public enum Money { gold = GlobalDef.MoneyType.MONEY_GOLD, diamond = GlobalDef.MoneyType.MONEY_DIAMOND }
	public enum BitFunction { DailyTask = 0x01, FriendSendDaily = 0x02 }	// bits of UserData.functionClose
	public enum VipType { VIP3 = 3 }
}
