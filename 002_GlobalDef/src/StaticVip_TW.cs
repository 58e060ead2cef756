// Table of VIP levels (TW build): Resources/Data/vip_tw.csv.
public class StaticVip_TW : csvDataParent
{
	static StaticVip_TW instance;

	public static StaticVip_TW Instance()
	{
		return Get(ref instance, "Data/vip_tw");
	}
}
