// Table of collection bonuses: Resources/Data/illustrated.csv.
public class StaticIllustrated : csvDataParent
{
	static StaticIllustrated instance;

	public static StaticIllustrated Instance()
	{
		return Get(ref instance, "Data/illustrated");
	}
}
