// Table of dungeon star awards: Resources/Data/star_award.csv.
public class StaticStar_award : csvDataParent
{
	static StaticStar_award instance;

	public static StaticStar_award Instance()
	{
		return Get(ref instance, "Data/star_award");
	}
}
