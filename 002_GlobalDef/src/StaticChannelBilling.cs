// Table of channel billing codes: Resources/Data/channelbilling.csv.
public class StaticChannelBilling : csvDataParent
{
	static StaticChannelBilling instance;

	public static StaticChannelBilling Instance()
	{
		return Get(ref instance, "Data/channelbilling");
	}
}
