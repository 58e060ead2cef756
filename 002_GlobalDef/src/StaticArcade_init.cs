// Table of arcade heroes: Resources/Data/arcade_init.csv.
public class StaticArcade_init : csvDataParent
{
	static StaticArcade_init instance;

	public static StaticArcade_init Instance()
	{
		return Get(ref instance, "Data/arcade_init");
	}
}
