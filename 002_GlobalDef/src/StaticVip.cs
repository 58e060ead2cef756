// Table of VIP levels: Resources/Data/vip.csv.
public class StaticVip : csvDataParent
{
	static StaticVip instance;

	public static StaticVip Instance()
	{
		return Get(ref instance, "Data/vip");
	}
}
