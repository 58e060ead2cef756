// The price of raising a skill one level, from the skill table's max_lv, up_gold and up_diamond columns.
public class SkillUpgradeCostData
{
	private static CostParam shared = new CostParam();

	// The cost from skillLvl to skillLvl + 1; the hero must be at skillLvl + 1. unlockLevel -1 at the top level.
	// bShared hands back one reused object, refilled on every call.
	public static CostParam GetData(int skillID, int skillLvl, bool bShared)
	{
		CostParam param = bShared ? shared : new CostParam();
		StaticSkill data = StaticSkill.Instance();
		param.id = skillID;
		if (skillLvl >= data.getInt(skillID, "max_lv"))
		{
			param.unlockLevel = -1;
			param.money1 = 0;
			param.money2 = 0;
			return param;
		}
		param.unlockLevel = skillLvl + 1;
		param.money1 = data.getInt(skillID, "up_gold") * skillLvl;
		param.money2 = data.getInt(skillID, "up_diamond") * skillLvl;
		return param;
	}
}
