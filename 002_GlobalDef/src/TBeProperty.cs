// Hero stats as the general screen shows them, by their GlobalDef.ProType index.
public enum TBeProperty
{
	ATTACK = GlobalDef.ProType.PRO_ATTACK,
	DEFENCE = GlobalDef.ProType.PRO_DEFANCE,
	HP = GlobalDef.ProType.PRO_HP,
	AttackProbability = GlobalDef.ProType.PRO_HIT,
	CriticalProbability = GlobalDef.ProType.PRO_CRIT,
	RandomProbability = GlobalDef.ProType.PRO_DODGE,
}
