// Table of player level limits: Resources/Data/level.csv.
public class StaticLevel : csvDataParent
{
	static StaticLevel instance;

	public static StaticLevel Instance()
	{
		return Get(ref instance, "Data/level");
	}
}
