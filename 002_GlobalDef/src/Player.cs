// A hero on the battlefield (my hero, my general, the PVP enemy's): its hero data, SP and skills.
using System;
using System.Collections.Generic;
using BehaviorDesigner.Runtime.Tasks;

public class Player : Enemy
{
	public Action<bool> eventCanUseSkill;
	public string iconNameByBattle;
	private bool m_canUseSkill;

	public HeroData heroData
	{
		get { return m_data as HeroData; }
	}

	// Puts the hero's data on the unit; its side comes from the data's cha_type.
	public void InitHero(HeroData data)
	{
		m_data = data;
		m_unitType = data.cha_type;
		bEnemy = m_unitType == enCharacterType.CHAR_TYPE_ENEMY_PLAYER || m_unitType == enCharacterType.CHAR_TYPE_ENEMY_ATTENDANT;
		iconNameByBattle = data.icon;
		m_data.InitBuffController(this);
		m_data.Init();
		m_sp = 100;
		base.Init(null);
		UpdateAttackSpeed();
	}

	public override void Init(object[] parm = null)
	{
		base.Init(null);
	}

	protected override void Update()
	{
		base.Update();
		bool canUse = GetCanUseSkill() != null;
		if (canUse != m_canUseSkill)
		{
			m_canUseSkill = canUse;
			if (eventCanUseSkill != null)
				eventCanUseSkill(canUse);
		}
	}

	// A dodge or grab costs the SP of global parameter 850048.
	public bool CheckSp()
	{
		return m_sp >= StaticGlobal_parameter.Instance().getInt(850048, "parameter");
	}

	public SkillData GetCanReleaseSkill()
	{
		SkillItem skill = GetCanUseSkill();
		return skill != null ? skill.data : null;
	}

	public bool CanReleaseATKSkill()
	{
		return !IsDead() && GetCanUseSkill() != null;
	}

	protected override List<Task> CreateAI()
	{
		List<Task> list = new List<Task>();
		if (IsDead())
			return list;
		list.Add(new GetNearestTarget());
		list.Add(new Move2Target());
		// A versus fight's SkillState fails while no skill is ready, which starts the tasks over: there the normal attack comes first.
		if (LevelData.IsPVPMode)
			list.Add(new NormalAtkState());
		list.Add(new SkillState());
		if (!LevelData.IsPVPMode)
			list.Add(new NormalAtkState());
		return list;
	}

	public override bool OnDead()
	{
		if (!base.OnDead())
			return false;
		if (ObjectManager.myGeneral == this)
			SafeGameObject.SetActiveSafe(gameObject, false);
		return true;
	}
}
