// Table of shop items: Resources/Data/shop.csv.
public class StaticShop : csvDataParent
{
	static StaticShop instance;

	public static StaticShop Instance()
	{
		return Get(ref instance, "Data/shop");
	}
}
