// Table of dungeon stages: Resources/Data/dungeon.csv.
public class StaticDungeon : csvDataParent
{
	static StaticDungeon instance;

	public static StaticDungeon Instance()
	{
		return Get(ref instance, "Data/dungeon");
	}
}
