// Table of drop sets: Resources/Data/drop.csv.
public class StaticDrop : csvDataParent
{
	static StaticDrop instance;

	public static StaticDrop Instance()
	{
		return Get(ref instance, "Data/drop");
	}
}
