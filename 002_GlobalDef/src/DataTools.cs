// The game's currency shortcuts over UserData.
public class DataTools
{
	// A signed change: a negative value spends.
	public static void AddMoney(GlobalDef.MoneyType type, int value, UDStatistics.DataKey key)
	{
		UserData.instance.addMoney(type, value, key);
	}

	public static bool HasMoney(GlobalDef.MoneyType type, int value)
	{
		return UserData.instance.getMoney((int)type) >= value;
	}
}
