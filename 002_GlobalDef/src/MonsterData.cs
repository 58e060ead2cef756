// A monster's or building's data: its stats, drop and exp from Resources/Data/monster.csv, kept as max and current values.
using UnityEngine;

public class MonsterData : CharacterData
{
	/// <summary>
	/// This table is shared by every MonsterData. Table passes it by reference, with the path
	/// Data/monster, to csvDataParent.Get.
	/// </summary>
	static csvDataParent table;
	public EnemyProperty property = new EnemyProperty();
	/// <summary>
	/// These 0.5 defaults hold only until parseData reads the atkdis and idle_before_atk columns.
	/// </summary>
	private float m_atkDis = 0.5f;
	private float m_idleBeforeAtk = 0.5f;
	private int m_exp;
	// The drop table row (drop.csv) rolled when my side kills it; 0 drops nothing.
	public int dropId;

	public static csvDataParent Table
	{
		get { return csvDataParent.Get(ref table, "Data/monster"); }
	}

	public override void parseData(int templateId)
	{
		base.parseData(templateId);
		csvDataParent t = Table;
		// A level of 0 or less in the table becomes 1.
		m_level = Mathf.Max(1, t.getInt(templateId, "level"));
		SetPro(GlobalDef.ProType.PRO_HP, t.getFloat(templateId, "hp"));
		SetPro(GlobalDef.ProType.PRO_ATTACK, t.getFloat(templateId, "att"));
		SetPro(GlobalDef.ProType.PRO_DEFANCE, t.getFloat(templateId, "def"));
		SetPro(GlobalDef.ProType.PRO_HIT, t.getFloat(templateId, "hit"));
		SetPro(GlobalDef.ProType.PRO_CRIT, t.getFloat(templateId, "crit"));
		SetPro(GlobalDef.ProType.PRO_DODGE, t.getFloat(templateId, "dodge"));
		SetPro(GlobalDef.ProType.PRO_PARRY, t.getFloat(templateId, "parry"));
		SetPro(GlobalDef.ProType.PRO_MOV_SPEED, t.getFloat(templateId, "movspd"));
		SetPro(GlobalDef.ProType.PRO_WALK_SPEED, t.getFloat(templateId, "walkspd"));
		// Attack speed is fixed at 1 and is not read from the table.
		SetPro(GlobalDef.ProType.PRO_SPEED_ACK, 1f);
		m_atkDis = t.getFloat(templateId, "atkdis");
		m_idleBeforeAtk = t.getFloat(templateId, "idle_before_atk");
		dropId = t.getInt(templateId, "drop");
		m_exp = t.getInt(templateId, "exp");
		// Clearing first means that parsing again does not keep the previous template's skill. A
		// skill of 0 adds none.
		GetSkillManager().Clear();
		int skill = t.getInt(templateId, "skill");
		if (skill != 0)
			GetSkillManager().Add(skill);
		// The table is assigned only while data is still null, so later parses keep that first
		// table.
		if (property.data == null)
			property.data = t;
		property.parseData(templateId);
	}

	private void SetPro(GlobalDef.ProType type, float value)
	{
		// Max and current are set to the same value, so a freshly parsed monster starts at full
		// HP.
		proMaxNum[(int)type] = value;
		proCurNum[(int)type] = value;
	}

	public override int GetLevel()
	{
		return m_level;
	}

	// The table value plus the buffs' flat and percent bonuses.
	public override float getMaxPro(int type)
	{
		// For example, with a base of 100, a 0.2 percent bonus and a flat bonus of 10, the result
		// is 100 × 1.2 + 10 = 130. A type missing from the table has a base of 0, so only the flat
		// bonus counts.
		float num = proMaxNum.ContainsKey(type) ? (float)proMaxNum[type] : 0f;
		return num * (1f + getAddEffectPercent(type)) + getAddEffectNum(type);
	}

	public override float getCurPro(int type)
	{
		// Only HP keeps its own current value. Every other property reports its buffed max.
		if (type == (int)GlobalDef.ProType.PRO_HP)
			return proCurNum.ContainsKey(type) ? (float)proCurNum[type] : 0f;
		return getMaxPro(type);
	}

	public float getCurPro(CJ.HurtType type)
	{
		return getCurPro((int)type);
	}

	public override void setCurPro(int type, float value)
	{
		proCurNum[type] = value;
	}

	public override void setMaxPro(int type, float value)
	{
		proMaxNum[type] = value;
	}

	// The exp the level gains from its kill.
	public override int GetExp()
	{
		return m_exp;
	}

	public override float GetNormalAtkDis()
	{
		// A table distance of 0 or less falls back to 0.5.
		return m_atkDis > 0f ? m_atkDis : 0.5f;
	}

	public override float GetIdleTimeBeforeAtk()
	{
		return m_idleBeforeAtk;
	}

	public override string GetAnimName(string animKey)
	{
		return property.GetAnimName(animKey);
	}

	public override int GetAIStepID()
	{
		return property.newAiStepID;
	}

	public override bool IsNeedDeadCount()
	{
		return property.isNeedDeadCount;
	}

	public override int GetTransformationType()
	{
		return property.transform_type;
	}
}
