// Table of leader levels: Resources/Data/lead_level.csv.
public class StaticLead_level : csvDataParent
{
	static StaticLead_level instance;

	public static StaticLead_level Instance()
	{
		return Get(ref instance, "Data/lead_level");
	}
}
