// Table of daily tasks: Resources/Data/daily_quest.csv.
public class StaticDaily_quest : csvDataParent
{
	static StaticDaily_quest instance;

	public static StaticDaily_quest Instance()
	{
		return Get(ref instance, "Data/daily_quest");
	}
}
