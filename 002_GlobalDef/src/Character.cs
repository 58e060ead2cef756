// Base of every unit on the battlefield (hero, general, monster, boss, building, convoy): its data, action state, hits and death.
using System;
using System.Collections.Generic;
using UnityEngine;

public class Character : MonoBehaviour
{
	public CharacterData m_data;
	public enCharacterType m_unitType = enCharacterType.CHAR_TYPE_ENEMY;
	public Transform myTransform;
	public Animation m_animation;
	public Character target;
	public Character followTarget;
	public Vector3 touchPos;
	public Vector3 wayPointPos;
	public Vector3 aiAddHpTargetPos;
	public bool bEnemy = true;
	public bool EnableDodge = true;
	public bool EnableHurt = true;
	public bool GMAttackOn;
	public bool GrabStart;
	public bool IsSkilling;
	public bool SuperMode;
	/// <summary>
	/// Raised by OnDead with the dead unit, once for each death.
	/// </summary>
	public Action<Character> eventDead;

	protected bool m_isDead;
	protected int m_sp;
	protected float m_atkSpeed = 1f;
	protected enStat m_curActionState = enStat.STAT_ACTION_IDLE;
	/// <summary>
	/// The parameters that came with the current state; OnSkill puts "skill_id" here for DoAttack
	/// to read.
	/// </summary>
	protected Dictionary<string, object> m_stateParams;
	/// <summary>
	/// Seconds spent in the current state. SetCurActionState resets it and UpdateActionState
	/// advances it.
	/// </summary>
	protected float m_stateTime;
	/// <summary>
	/// For each state, delegates by key: "exit" is called when the state is left, "update" by
	/// ProcessCurDelegate.
	/// </summary>
	protected Dictionary<enStat, Dictionary<string, Func<bool>>> m_stateDelegates = new Dictionary<enStat, Dictionary<string, Func<bool>>>();
	/// <summary>
	/// Handlers for each property, called with the current value, the change and the maximum.
	/// </summary>
	private Dictionary<GlobalDef.NewHeroProperty, Action<float, float, float>> m_propEvents = new Dictionary<GlobalDef.NewHeroProperty, Action<float, float, float>>();

	protected virtual void Awake()
	{
		myTransform = transform;
		if (m_animation == null)
			m_animation = GetComponentInChildren<Animation>();
	}

	/// <summary>
	/// Clears the death flag and the state only; hit points and target are left as they are.
	/// </summary>
	public virtual void Init(object[] parm = null)
	{
		m_isDead = false;
		m_curActionState = enStat.STAT_ACTION_IDLE;
	}

	#region properties
	protected float GetPro(GlobalDef.ProType type)
	{
		// Without data every property reads as 0.
		if (m_data == null)
			return 0f;
		return m_data.getCurPro((int)type);
	}

	public int GetLevel() { return m_data != null ? m_data.GetLevel() : 1; }
	public float GetAttack() { return GetPro(GlobalDef.ProType.PRO_ATTACK); }
	public float GetDefense() { return GetPro(GlobalDef.ProType.PRO_DEFANCE); }
	// The rates are kept in percent in the tables (crit 5 is 5%).
	public float GetCritRate() { return GetPro(GlobalDef.ProType.PRO_CRIT) / 100f; }
	public float GetDodgeRate() { return GetPro(GlobalDef.ProType.PRO_DODGE) / 100f; }
	public float GetHitRate() { return GetPro(GlobalDef.ProType.PRO_HIT) / 100f; }
	public float GetParryRate() { return GetPro(GlobalDef.ProType.PRO_PARRY) / 100f; }
	public float GetSkillValue() { return GetPro(GlobalDef.ProType.PRO_SKILL_VALUE) / 100f; }

	public float GetCurHp() { return GetPro(GlobalDef.ProType.PRO_HP); }
	public float GetMaxHp() { return m_data != null ? m_data.getMaxHP() : 0f; }

	public virtual float GetAtkDis()
	{
		return m_data != null ? m_data.GetNormalAtkDis() : 0.5f;
	}

	public void UpdateAttackSpeed()
	{
		float spd = GetPro(GlobalDef.ProType.PRO_SPEED_ACK);
		// A speed of 0 or less falls back to 1, which keeps the division in UpdateActionState
		// finite. Super mode then multiplies it, e.g. 1.2 becomes 1.8. The value only changes when
		// this method is called.
		m_atkSpeed = spd > 0f ? spd : 1f;
		if (SuperMode)
			m_atkSpeed *= 1.5f;
	}

	public void LoginEventOnPropChange(Action<float, float, float> method, GlobalDef.NewHeroProperty type)
	{
		Action<float, float, float> cur;
		m_propEvents.TryGetValue(type, out cur);
		// Combining with a null delegate gives the method itself, so the first handler needs no
		// special case.
		m_propEvents[type] = cur + method;
	}

	public void LogoutEventOnPropChange(Action<float, float, float> method, GlobalDef.NewHeroProperty type)
	{
		Action<float, float, float> cur;
		if (m_propEvents.TryGetValue(type, out cur))
			m_propEvents[type] = cur - method;
	}

	protected void RaisePropChange(GlobalDef.NewHeroProperty type, float cur, float add, float max)
	{
		Action<float, float, float> ev;
		if (m_propEvents.TryGetValue(type, out ev) && ev != null)
			ev(cur, add, max);
	}
	#endregion

	#region kind
	public virtual bool IsDead() { return m_isDead; }
	public bool IsBoss() { return m_unitType == enCharacterType.CHAR_TYPE_BOSS; }
	public bool IsBuild() { return m_unitType == enCharacterType.CHAR_TYPE_BUILD; }
	public bool IsMonster() { return m_unitType == enCharacterType.CHAR_TYPE_ENEMY; }
	public bool IsAttendant() { return m_unitType == enCharacterType.CHAR_TYPE_ATTENDANT; }
	public bool IsPlayer() { return m_unitType == enCharacterType.CHAR_TYPE_MYPLAYER; }
	public bool IsEnemyPlayer() { return m_unitType == enCharacterType.CHAR_TYPE_ENEMY_PLAYER; }
	public bool IsEnmeyAttendant() { return m_unitType == enCharacterType.CHAR_TYPE_ENEMY_ATTENDANT; }

	// My side is my hero, its attendant and the buildings and convoy with bEnemy false.
	public bool IsMySide()
	{
		switch (m_unitType)
		{
			case enCharacterType.CHAR_TYPE_MYPLAYER:
			case enCharacterType.CHAR_TYPE_ATTENDANT:
				return true;
			case enCharacterType.CHAR_TYPE_BUILD:
				return !bEnemy;
			case enCharacterType.CHAR_TYPE_ENEMY:
				return !bEnemy;
		}
		// Bosses and both enemy-player types always fall here and never count as my side.
		return false;
	}

	public bool IsEnemy(Character enemy)
	{
		// A null unit is never an enemy, and neither is a unit on the same side.
		return enemy != null && enemy.IsMySide() != IsMySide();
	}

	public virtual bool CanBeAtk()
	{
		return !IsDead() && gameObject.activeInHierarchy;
	}
	#endregion

	#region position
	public Vector3 GetCurPos() { return myTransform.position; }

	public Vector3 GetTargetPos()
	{
		return target != null ? target.GetCurPos() : GetCurPos();
	}

	public void LookToTarget(Transform tar)
	{
		if (tar == null)
			return;
		Vector3 dir = tar.position - myTransform.position;
		dir.y = 0;
		// The height is dropped. A target less than 0.01 units away on the ground plane leaves the
		// rotation unchanged.
		if (dir.sqrMagnitude > 0.0001f)
			myTransform.rotation = Quaternion.LookRotation(dir);
	}

	public void AddRigidBodyForce(Vector3 force)
	{
		// No physics here: the push moves the unit at once by a fiftieth of the force.
		myTransform.position += force * 0.02f;
	}
	#endregion

	#region target and action state
	public virtual void ChangeTarget(Character tar, bool force = false)
	{
		// A dead target is cleared to null. force is not used here.
		if (tar != null && tar.IsDead())
			tar = null;
		target = tar;
	}

	public enStat GetCurActionState() { return m_curActionState; }

	public void SetActionStatDelegates(enStat curStat, string key, Func<bool> method)
	{
		Dictionary<string, Func<bool>> dict;
		if (!m_stateDelegates.TryGetValue(curStat, out dict))
		{
			dict = new Dictionary<string, Func<bool>>();
			m_stateDelegates[curStat] = dict;
		}
		// A second delegate under the same state and key replaces the first.
		dict[key] = method;
	}

	protected bool CallStatDelegate(enStat stat, string key)
	{
		Dictionary<string, Func<bool>> dict;
		Func<bool> method;
		if (m_stateDelegates.TryGetValue(stat, out dict) && dict.TryGetValue(key, out method) && method != null)
			return method();
		// A missing or null delegate counts as false.
		return false;
	}

	// Leaving a state calls its "exit" delegate; entering one starts its clock and its animation.
	public virtual bool SetCurActionState(enStat curStat, Dictionary<string, object> hashParams = null)
	{
		// A dead unit can only go to idle.
		if (IsDead() && curStat != enStat.STAT_ACTION_IDLE)
			return false;
		enStat old = m_curActionState;
		m_curActionState = curStat;
		m_stateParams = hashParams;
		m_stateTime = 0f;
		// Re-entering the same state resets the clock and parameters and replays the animation
		// without calling "exit". When the state does change, "exit" runs after m_curActionState
		// already holds the new state.
		if (old != curStat)
			CallStatDelegate(old, "exit");
		OnEnterState(curStat);
		return true;
	}

	protected virtual void OnEnterState(enStat stat)
	{
		switch (stat)
		{
			case enStat.STAT_ACTION_ATK:
				PlayAnim("attack");
				break;
			case enStat.STAT_ACTION_SKILL:
				PlayAnim("skill");
				break;
			case enStat.STAT_ACTION_HIT:
				PlayAnim("hit");
				break;
		}
	}

	public void ProcessCurDelegate()
	{
		CallStatDelegate(m_curActionState, "update");
	}

	public virtual string GetAnimName(string animKey)
	{
		return m_data != null ? m_data.GetAnimName(animKey) : animKey;
	}

	protected void PlayAnim(string animKey)
	{
		if (m_animation != null)
			m_animation.Play(GetAnimName(animKey));
	}

	// Runs the attack and skill states: the hit lands at half the swing, the state ends with the swing.
	protected virtual void UpdateActionState()
	{
		if (m_curActionState != enStat.STAT_ACTION_ATK && m_curActionState != enStat.STAT_ACTION_SKILL && m_curActionState != enStat.STAT_ACTION_HIT)
			return;
		// With an attack speed of 2, an attack or skill swing lasts 0.4 s and hits at 0.2 s; a hit
		// reaction lasts 0.15 s.
		float swing = (m_curActionState == enStat.STAT_ACTION_HIT ? 0.3f : 0.8f) / m_atkSpeed;
		float last = m_stateTime;
		m_stateTime += Time.deltaTime;
		// Comparing the last time with the new one fires DoAttack only on the frame that crosses
		// the midpoint. This also works when the first frame already passes it, since last starts
		// at 0.
		if (m_curActionState != enStat.STAT_ACTION_HIT && last < swing * 0.5f && m_stateTime >= swing * 0.5f)
			DoAttack();
		// Ending goes through SetCurActionState, so the state's "exit" delegate runs.
		if (m_stateTime >= swing)
			SetCurActionState(enStat.STAT_ACTION_IDLE);
	}

	protected virtual void DoAttack()
	{
		if (target == null || !target.CanBeAtk() || !IsEnemy(target))
			return;
		// A target out of reach (attack distance plus 0.5) makes the swing do nothing, with no
		// miss shown.
		if (Vector3.Distance(GetCurPos(), target.GetCurPos()) > GetAtkDis() + 0.5f)
			return;
		GlobalDef.enHitType hitType = GlobalDef.enHitType.HIT_TYPE_NONE;
		int damage;
		int skillId = 0;
		if (m_curActionState == enStat.STAT_ACTION_SKILL && m_stateParams != null && m_stateParams.ContainsKey("skill_id"))
			skillId = (int)m_stateParams["skill_id"];
		SkillItem skill = skillId != 0 ? GetSkillBySkillId(skillId) : null;
		// Skill damage is used only when the skill is found and has a first effect; otherwise the
		// normal attack formula applies.
		if (skill != null && skill.data.m_effects[0] != null)
			damage = FightDamageFormula.Instance.SkillDamage(this, target, skillId, skill.data.m_effects[0], ref hitType);
		else
			damage = FightDamageFormula.Instance.AttackDamage(this, target, ref hitType);
		target.OnHit(damage, hitType, this, skill != null);
	}
	#endregion

	#region skills
	public SkillItem GetCanUseSkill()
	{
		return m_data != null ? m_data.GetCanUseSkill() : null;
	}

	public SkillItem GetSkillBySkillId(int skillId)
	{
		return m_data != null ? m_data.getUseSkillByTemplateID(skillId) : null;
	}

	public virtual bool OnSkill(int templateID)
	{
		SkillItem skill = GetSkillBySkillId(templateID);
		if (skill == null || !skill.CanUse() || IsDead())
			return false;
		Dictionary<string, object> aData = new Dictionary<string, object>();
		aData.Add("skill_id", templateID);
		// The skill is spent only after the state change succeeds, so a refused change leaves it
		// unused.
		if (!SetCurActionState(enStat.STAT_ACTION_SKILL, aData))
			return false;
		skill.OnSkill();
		IsSkilling = true;
		return true;
	}

	public virtual void OnSp(int num)
	{
		// SP stays within 0 to 100, e.g. 90 plus 30 gives 100 and 10 minus 30 gives 0.
		m_sp = Mathf.Clamp(m_sp + num, 0, 100);
	}

	public void SuperModeEnd()
	{
		SuperMode = false;
		UpdateAttackSpeed();
	}
	#endregion

	#region hit and death
	// hp is the damage (negative heals). The unit dies when its hit points reach 0.
	public virtual bool OnHit(int hp, GlobalDef.enHitType type, Character atker, bool isSkill)
	{
		if (IsDead() || m_data == null)
			return false;
		// EnableHurt blocks only damage; heals (hp 0 or less) still apply.
		if (hp > 0 && !EnableHurt)
			return false;
		if (atker != null && atker != this && atker.GMAttackOn)
			hp = (int)GetMaxHp();
		float max = GetMaxHp();
		// With max 100 and 30 hit points, a hit of 50 gives 0 and death; a heal of -20 at 90 is
		// capped at 100. The event still reports -hp as the change, even when the value was
		// clamped.
		float cur = Mathf.Clamp(GetCurHp() - hp, 0f, max);
		m_data.setCurPro((int)GlobalDef.ProType.PRO_HP, cur);
		RaisePropChange(GlobalDef.NewHeroProperty.PRO_HP, cur, -hp, max);
		// The unit turns on the attacker only when it has no target it can attack.
		if (atker != null && atker != this && hp > 0 && (target == null || !target.CanBeAtk()))
			ChangeTarget(atker);
		if (cur <= 0f)
			OnDead();
		return true;
	}

	public virtual bool OnDead()
	{
		// A second call does nothing, so eventDead fires once until Init clears the flag.
		if (m_isDead)
			return false;
		m_isDead = true;
		target = null;
		m_curActionState = enStat.STAT_ACTION_IDLE;
		PlayAnim("dead");
		if (m_data != null)
			m_data.RemoveAllBuffer(true);
		if (eventDead != null)
			eventDead(this);
		return true;
	}

	/// <summary>
	/// Does nothing in the base class.
	/// </summary>
	public virtual void GetDropItem(int type, int id, int num)
	{
	}
	#endregion
}
