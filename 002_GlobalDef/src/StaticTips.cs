// Table of loading tips: Resources/Data/tips.csv.
public class StaticTips : csvDataParent
{
	static StaticTips instance;

	public static StaticTips Instance()
	{
		return Get(ref instance, "Data/tips");
	}
}
