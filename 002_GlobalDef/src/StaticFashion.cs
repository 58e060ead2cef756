// Table of fashion items: Resources/Data/fashion.csv.
public class StaticFashion : csvDataParent
{
	static StaticFashion instance;

	public static StaticFashion Instance()
	{
		return Get(ref instance, "Data/fashion");
	}
}
