/*
 * Computes the numbers for each combat hit through one shared instance that is created on first
 * use. SkillDamage and AttackDamage both start from attack minus defense plus 100. They apply
 * buff-state adjustments, a floor based on level, and capped random rolls for dodge, crit and, for
 * normal attacks, block, and they report the outcome through the ref hitType. SkillHeal runs the
 * same skill formulas on attack alone and returns a negative amount.
 */
using UnityEngine;

public class FightDamageFormula
{
	// 伤害计算公式
	// 攻击力：AT
	// 防御力：DF
	// 命中概率(对方的闪避率，己方的命中率，对方的格挡率)
	// 暴击概率
	// 技能等级：L
	// 技能参数：A(parameter1)，B(parameter3)，C(parameter2)
	// 基础伤害：D = AT - DF + 100


	// 技能类型
	//Formula1，伤害＝A / 100 * D + C + B*L
	//Formula2，伤害＝（A＋B*L）/ 100 * D + C
	//Formula3，伤害＝A / 100 + C + B*L
	//Formula4，伤害＝（A＋B*L）/ 100 + C

	// 普通攻击
	//伤害＝AT - DF + 100
	// 攻击造成的伤害最小值为 攻击者等级 * 0.5

	static private FightDamageFormula _instance = null;

	public FightDamageFormula ()
	{
	}

	public static FightDamageFormula Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = new FightDamageFormula();
			}
			
			return _instance;
		}
	}

	public int SkillDamage(Character atker, Character target, int skillId, SkillData.EffectParam efctParm, ref GlobalDef.enHitType hitType)
	{
		float at = atker.GetAttack();
		float df = target.GetDefense();
		
		// Buff state 132 scales attack: an attack of 200 with percent 0.1 and num 5 gives
		// 200*1.1+5 = 225.
		if (atker.m_data.HasBuffState(132))
		{
			BufferParams tempBuf = atker.m_data.getStateParam(132);
			at = at * (1.0f + (float)tempBuf.percent) + (int)tempBuf.num;
		}
		// State 100 is read from the attacker, but it lowers the target's defense, floored at 0.
		if (atker.m_data.HasBuffState(100))
		{
			BufferParams tempBuf = atker.m_data.getStateParam(100);
			df -= (int)tempBuf.num;
			df = df < 0 ? 0 : df;
		}

		if (atker  is General)
		{
			at += (atker  as General).heroData.GetLieutCardDamage();
		}
		float dm = at - df + 100;	//+ 100用来降低计算产生的伤害
        // The crit draw is taken before the dodge check, even when the hit ends up dodged.
        int rnd_ct = UnityEngine.Random.Range(0, 10000);
		//效果怪没有闪避
		if (atker.m_unitType == enCharacterType.CHAR_TYPE_ENEMY)
		{
			// Only skills from enemy attackers can be dodged. The dodge rate is capped at 0.5, so
			// a rate of 0.2 dodges on draws 0 to 1999 of 10000, which is 20%.
			int rnd_dg = UnityEngine.Random.Range(0, 10000);
			float dodgeRate = target.GetDodgeRate();
			if(dodgeRate > 0.5f)
				dodgeRate = 0.5f;
			if (target.EnableDodge && rnd_dg < dodgeRate * 10000)
			{
				hitType = GlobalDef.enHitType.HIT_TYPE_DODGE;
				return 0;
			}
		}

		float nValue1 = efctParm.parameter1;
		float nValue2 = efctParm.parameter2;
		float nValue3 = efctParm.parameter3;
		int formulaId = efctParm.formulaid1;

		int skillLv = 1;
		SkillItem skillData = atker.GetSkillBySkillId(skillId);
		if (skillData != null)
		{
			skillLv = skillData.level;
		}

		if(atker.IsMonster() || atker.IsBoss())
		{
			// Monsters and bosses use their own level as the skill level, floored at 1 below.
			skillLv = atker.GetLevel();
		}

		if (skillLv < 1)
		{
			skillLv = 1;
		}

		// The floor is applied before the formula, so a level 40 attacker never starts below 20.
		if (dm < atker.GetLevel() * 0.5f)
		{
			dm = atker.GetLevel() * 0.5f;
		}

		// Case 1 with parameter1 150, parameter2 20, parameter3 5, level 3 and dm 245 gives
		// 1.5*245+20+15 = 402.5. Any other id leaves dm unchanged.
		switch (formulaId)
		{
		case 1:
			dm = (nValue1  / 100) * dm + nValue2 + nValue3 * skillLv;
			break;
		case 2:
			dm = (nValue1 + nValue3 * skillLv) / 100 * dm + nValue2;
			break;
		case 3:
			dm = (nValue1 / 100) + nValue2 + nValue3 * skillLv;
			break;
		case 4:
			dm = (nValue1 + nValue3 * skillLv) / 100 + nValue2;
			break;
		default:
			break;
		}
		/////////////buff相关属性
		float critRate = atker.GetCritRate();
		if(critRate > 0.5f)
			critRate = 0.5f;
		// A crit, with the rate capped at 0.5, doubles the damage.
		if (rnd_ct < critRate*10000)
		{
			hitType = GlobalDef.enHitType.HIT_TYPE_CRIT;
			dm *= 2;
		}
		else
		{
			hitType = GlobalDef.enHitType.HIT_TYPE_NONE;
		}
		
		// GetSkillValue acts as a multiplier bonus: 0.2 turns 400 into 480.
		dm *= (1 + atker.GetSkillValue());
        int totalWeight = StaticGlobal_parameter.Instance().getInt(850033, "parameter"); //总的偏差值
        int rndWeight = UnityEngine.Random.Range(0, totalWeight);
        // The spread here is flat: a draw of 7 adds 7.
        dm += rndWeight;
		return (int)dm;
	}
	
	public int AttackDamage(Character atker, Character target,ref GlobalDef.enHitType hitType)
	{
		float at = atker.GetAttack();
		float df = target.GetDefense();
		if (atker.m_data.HasBuffState(100))
		{
			BufferParams tempBuf = atker.m_data.getStateParam(100);
			df -= (int)tempBuf.num;
			df = df < 0 ? 0 : df;
		}

		float dm = at - df + 100;	//+ 100用来降低计算产生的伤害
		int rnd_dg = UnityEngine.Random.Range(0, 10000);
        int rnd_ct = UnityEngine.Random.Range(0, 10000);

        int rnd_bk = UnityEngine.Random.Range(0, 10000);

		// The block chance is parry minus hit, clamped to the range 0 to 0.5.
		float blockRate = target.GetParryRate() - atker.GetHitRate();
		if(blockRate > 0.5f)
		{
			blockRate = 0.5f;
		}
		else if(blockRate < 0f){
			blockRate = 0;
		}
		float critRate = atker.GetCritRate();
		if(critRate > 0.5f)
			critRate = 0.5f;
		float dodgeRate =  target.GetDodgeRate();
		if(dodgeRate > 0.5f)
			dodgeRate = 0.5f;
		// Order matters: dodge is checked first, then crit, and block is only rolled when the hit
		// did not crit. Both dodge and block return 0.
		if (target.EnableDodge && rnd_dg < dodgeRate * 10000)
		{
			hitType = GlobalDef.enHitType.HIT_TYPE_DODGE;
			return 0;
		}
		else if (rnd_ct < critRate*10000)
		{
			hitType = GlobalDef.enHitType.HIT_TYPE_CRIT;
			dm *= 2;
		}
		else
		{
			if (rnd_bk < blockRate*10000)
			{
				hitType = GlobalDef.enHitType.HIT_TYPE_BLOCK;
				return 0;
			}
			
			hitType = GlobalDef.enHitType.HIT_TYPE_NONE;
		}
		
		if (dm < atker.GetLevel() * 0.5f)
		{
			dm = atker.GetLevel() * 0.5f;
		}
		
		if (hitType != GlobalDef.enHitType.HIT_TYPE_DODGE)
		{
			if (atker.m_data.HasBuffState(129))
			{
				BufferParams tempBuf = atker.m_data.getStateParam(129);
				// With buff state 129, the attacker calls OnHit on itself with the negated num,
				// passing true as the last argument.
				atker.OnHit(-(int)tempBuf.num, GlobalDef.enHitType.HIT_TYPE_NONE, atker,true);
			}
		}

        // Attackers of player-side types get a percentage spread: a draw of 7 on a dm of 300 adds
        // 21.
        if (atker.m_unitType == enCharacterType.CHAR_TYPE_MYPLAYER || atker.m_unitType == enCharacterType.CHAR_TYPE_ATTENDANT || atker.m_unitType == enCharacterType.CHAR_TYPE_ENEMY_PLAYER || atker.m_unitType == enCharacterType.CHAR_TYPE_ENEMY_ATTENDANT)
        {
            int totalWeight = StaticGlobal_parameter.Instance().getInt(850033, "parameter"); //总的偏差值
            int rndWeight = UnityEngine.Random.Range(0, totalWeight);
            dm += rndWeight/100f*dm;
        }
		return (int)dm;
	}


	public int SkillHeal(Character atker, int skillId, SkillData.EffectParam efctParm)
	{
		float heal = 0;
		float at = atker.GetAttack();
		
		if (atker.m_data.HasBuffState(132))
		{
			BufferParams tempBuf = atker.m_data.getStateParam(132);
			at = at * (1.0f + (float)tempBuf.percent) + (int)tempBuf.num;
		}
		if (atker is General)
		{
			at += (atker as General).heroData.GetLieutCardDamage();
		}

		float nValue1 = efctParm.parameter1;
		float nValue2 = efctParm.parameter2;
		float nValue3 = efctParm.parameter3;
		int formulaId = efctParm.formulaid1;
		int skillLv = 1;
		SkillItem skillData = atker.GetSkillBySkillId(skillId);
		if (skillData != null)
		{
			skillLv = skillData.level;
		}
		
		
		if(atker.IsMonster() || atker.IsBoss())
		{
			skillLv = atker.GetLevel();
		}
		
		if (skillLv < 1)
		{
			skillLv = 1;
		}
		
		switch (formulaId)
		{
		case 1:
			// These formulas scale attack itself instead of attack minus defense, and there is no
			// crit or dodge.
			heal = (nValue1 / 100) * at + nValue2 + nValue3 * skillLv;
			break;
		case 2:
			heal = (nValue1 + nValue3 * skillLv) / 100 * at + nValue2;
			break;
		case 3:
			heal = (nValue1 / 100) + nValue2 + nValue3 * skillLv;
			break;
		case 4:
			heal = (nValue1 + nValue3 * skillLv) / 100 + nValue2;
			break;
		default:
			break;
		}
		
		// The result is negated, and the int cast truncates toward zero, so a heal of 150.6 gives
		// -150.
		return (int)-heal;
	}
}
