// Table of gold buying: Resources/Data/money_buy.csv.
public class StaticMoney_buy : csvDataParent
{
	static StaticMoney_buy instance;

	public static StaticMoney_buy Instance()
	{
		return Get(ref instance, "Data/money_buy");
	}
}
