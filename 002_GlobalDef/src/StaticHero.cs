// Table of heroes: Resources/Data/hero.csv.
public class StaticHero : csvDataParent
{
	static StaticHero instance;

	public static StaticHero Instance()
	{
		return Get(ref instance, "Data/hero");
	}
}
