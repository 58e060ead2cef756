// A skill's effect text at level 1, filled from the skill info table.
public class SkillItemDescribe
{
	public string describe = string.Empty;

	public void parseData(int id, HeroData heroData, SkillItem item)
	{
		describe = SkillInfoManager.instance.GetInfo(id, 1);
	}
}
