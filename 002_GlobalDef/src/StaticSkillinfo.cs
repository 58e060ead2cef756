// Table of skill info texts: Resources/Data/skillinfo.csv.
public class StaticSkillinfo : csvDataParent
{
	static StaticSkillinfo instance;

	public static StaticSkillinfo Instance()
	{
		return Get(ref instance, "Data/skillinfo");
	}
}
