// Table of level gifts: Resources/Data/level_gift.csv.
public class StaticLevel_gift : csvDataParent
{
	static StaticLevel_gift instance;

	public static StaticLevel_gift Instance()
	{
		return Get(ref instance, "Data/level_gift");
	}
}
