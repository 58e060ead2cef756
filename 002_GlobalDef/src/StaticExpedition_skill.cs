// Table of expedition skills: Resources/Data/expedition_skill.csv.
public class StaticExpedition_skill : csvDataParent
{
	static StaticExpedition_skill instance;

	public static StaticExpedition_skill Instance()
	{
		return Get(ref instance, "Data/expedition_skill");
	}
}
