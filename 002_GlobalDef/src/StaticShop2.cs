// Table of second shop items: Resources/Data/shop2.csv.
public class StaticShop2 : csvDataParent
{
	static StaticShop2 instance;

	public static StaticShop2 Instance()
	{
		return Get(ref instance, "Data/shop2");
	}
}
