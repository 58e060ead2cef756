// Table of skills: Resources/Data/skill.csv.
public class StaticSkill : csvDataParent
{
	static StaticSkill instance;

	public static StaticSkill Instance()
	{
		return Get(ref instance, "Data/skill");
	}
}
