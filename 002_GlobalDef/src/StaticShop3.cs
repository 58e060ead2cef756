// Table of second shop items (iPhone kind): Resources/Data/shop3.csv.
public class StaticShop3 : csvDataParent
{
	static StaticShop3 instance;

	public static StaticShop3 Instance()
	{
		return Get(ref instance, "Data/shop3");
	}
}
