// Table of bosses: Resources/Data/monster_boss.csv.
public class StaticMonster_boss : csvDataParent
{
	/// <summary>
	/// Cached table, passed to Get by reference on each call.
	/// </summary>
	static StaticMonster_boss instance;

	public static StaticMonster_boss Instance()
	{
		return Get(ref instance, "Data/monster_boss");
	}
}
