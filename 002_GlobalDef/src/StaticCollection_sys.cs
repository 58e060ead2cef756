// Table of collection points: Resources/Data/collection_sys.csv.
public class StaticCollection_sys : csvDataParent
{
	static StaticCollection_sys instance;

	public static StaticCollection_sys Instance()
	{
		return Get(ref instance, "Data/collection_sys");
	}
}
