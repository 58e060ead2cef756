// Table of potions: Resources/Data/potion.csv.
public class StaticPotion : csvDataParent
{
	static StaticPotion instance;

	public static StaticPotion Instance()
	{
		return Get(ref instance, "Data/potion");
	}
}
