// The hero the user plays: moves where touched, dodges, grabs and sprints; under AI control (auto fight) it fights by itself.
using System;
using System.Collections.Generic;
using UnityEngine;

public class MyPlayer : Player
{
	public bool AutoFight = false;
	public bool CaocaoCloud = false;
	/// <summary>
	/// Distance left in a user move. Update subtracts what each Move call covered and goes idle
	/// once it reaches zero or less.
	/// </summary>
	public float m_touchLen;
	/// <summary>
	/// Counts hits taken that landed with positive damage. Heals, dodges and blocks do not count.
	/// </summary>
	public int hitBackCount;
	public int sliderKillEnemyCount;
	public Action eventOnRevive;
	/// <summary>
	/// Raised after each action state change the base accepts. It is also raised with
	/// STAT_ACTION_COMMONANI and a "name" entry when a hit is dodged or blocked.
	/// </summary>
	public Action<enStat, Dictionary<string, object>> eventOnState;

	private enStat m_controlState = enStat.STAT_CONTROL_USER;
	private float m_grabLeft;
	private float m_dashLeft;
	private Vector3 m_dashDir;
	private float m_spTime;

	public MyPlayer m_stateMgr
	{
		get { return this; }
	}

	protected override void Awake()
	{
		base.Awake();
		m_unitType = enCharacterType.CHAR_TYPE_MYPLAYER;
		bEnemy = false;
		// Registers itself as the battle's hero. OnDestroy clears the slot only if it still points
		// here, so a newer hero is not unregistered.
		ObjectManager.myPlayer = this;
	}

	void OnDestroy()
	{
		if (ObjectManager.myPlayer == this)
			ObjectManager.myPlayer = null;
	}

	public enStat GetCurControlState() { return m_controlState; }

	public void SetCurControlState(enStat stat)
	{
		if (m_controlState == stat)
			return;
		// Any change stops and drops the running AI. The hero then goes idle unless it is dead,
		// attacking or using a skill, so a strike in progress is not cut.
		m_controlState = stat;
		if (m_ai != null)
			m_ai.Stop();
		m_ai = null;
		if (!IsDead() && m_curActionState != enStat.STAT_ACTION_ATK && m_curActionState != enStat.STAT_ACTION_SKILL)
			base.SetCurActionState(enStat.STAT_ACTION_IDLE, null);
	}

	// The user's actions: move along the current direction for m_touchLen, dodge, sprint.
	public void SetCurActionState(enStat stat, Dictionary<string, object> hashParams, bool isForce, bool isUser)
	{
		if (IsDead())
			return;
		if (!isForce && IsSkilling && stat != enStat.STAT_ACTION_IDLE)
			return;
		switch (stat)
		{
			case enStat.STAT_ACTION_DODGE:
				// A dodge pays the SP cost of global parameter 850048 here. The hero stays
				// unhurtable until Update ends the dash.
				OnSp(-StaticGlobal_parameter.Instance().getInt(850048, "parameter"));
				m_dashDir = m_curDir;
				m_dashLeft = 1.0f;
				EnableHurt = false;
				break;
			case enStat.STAT_ACTION_SUPERSPRINT:
				// The sprint runs along hashParams["dir"] when given, else the facing. Clearing
				// m_dashHit lets each enemy be struck once in this sprint.
				m_dashDir = hashParams != null && hashParams.ContainsKey("dir") ? (Vector3)hashParams["dir"] : m_curDir;
				m_dashLeft = 2.0f;
				m_dashHit.Clear();
				break;
		}
		base.SetCurActionState(stat, hashParams);
	}

	public override bool SetCurActionState(enStat curStat, Dictionary<string, object> hashParams = null)
	{
		// Only a change the base accepts clears IsSkilling (for any state but a skill) and is
		// reported through eventOnState.
		if (!base.SetCurActionState(curStat, hashParams))
			return false;
		if (curStat != enStat.STAT_ACTION_SKILL)
			IsSkilling = false;
		if (eventOnState != null)
			eventOnState(curStat, hashParams);
		return true;
	}

	public void SetDirByAngle(float newAngel, float maxDelta)
	{
		float cur = myTransform.eulerAngles.y;
		// The difference is wrapped into -180..180 so the hero turns the short way, then clamped
		// to maxDelta. From 350 to 10, (-340 % 360 + 540) % 360 - 180 gives 20, so with maxDelta 5
		// the new angle is 355.
		float delta = ((newAngel - cur) % 360f + 540f) % 360f - 180f;
		myTransform.rotation = Quaternion.Euler(0, cur + Mathf.Clamp(delta, -maxDelta, maxDelta), 0);
	}

	protected override void Update()
	{
		base.Update();
		if (GameCtrl.isPause || IsDead())
			return;
		// SP regenerates once per gathered second by PRO_MP_SPEED, at least 1. The surplus over a
		// second carries into the next tick, and a frame never yields more than one tick.
		m_spTime += Time.deltaTime;
		if (m_spTime >= 1f)
		{
			m_spTime -= 1f;
			OnSp(Mathf.Max(1, (int)GetPro(GlobalDef.ProType.PRO_MP_SPEED)));
		}
		switch (m_curActionState)
		{
			case enStat.STAT_ACTION_MOVE:
				if (m_controlState == enStat.STAT_CONTROL_USER)
				{
					m_touchLen -= Move(m_curDir, GetMoveSpeed());
					if (m_touchLen <= 0f)
						SetCurActionState(enStat.STAT_ACTION_IDLE);
				}
				break;
			case enStat.STAT_ACTION_DODGE:
			case enStat.STAT_ACTION_SUPERSPRINT:
				// Dodge and sprint move at three times the move speed. A step of zero, as when the
				// path is blocked, ends the dash just like running out of distance, and either end
				// makes the hero hurtable again.
				float step = Move(m_dashDir, GetMoveSpeed() * 3f);
				m_dashLeft -= step;
				if (m_curActionState == enStat.STAT_ACTION_SUPERSPRINT)
					HitAround(GetAtkDis(), false);
				if (m_dashLeft <= 0f || step <= 0f)
				{
					EnableHurt = true;
					SetCurActionState(enStat.STAT_ACTION_IDLE);
				}
				break;
			case enStat.STAT_ACTION_IDLE:
				if (m_controlState == enStat.STAT_CONTROL_USER)
					AttackNearby();
				break;
		}
		if (GrabStart)
		{
			HitAround(GetAtkDis(), true);
			m_grabLeft -= Move(m_dashDir, GetMoveSpeed() * 3f);
			if (m_grabLeft <= 0f)
				GrabStart = false;
		}
	}

	// Under user control the AI tasks do not run; the hero strikes the nearest enemy in reach.
	protected override List<BehaviorDesigner.Runtime.Tasks.Task> CreateAI()
	{
		if (m_controlState == enStat.STAT_CONTROL_AI)
			return base.CreateAI();
		return new List<BehaviorDesigner.Runtime.Tasks.Task>();
	}

	private void AttackNearby()
	{
		Character nearest = null;
		// Starting the search at the attack distance keeps only enemies in reach. On equal
		// distance the first one found wins.
		float min = GetAtkDis();
		foreach (Enemy e in EnemyCtrl.instance.GetExistingEnemies())
		{
			if (!e.CanBeAtk())
				continue;
			float dis = Vector3.Distance(GetCurPos(), e.GetCurPos());
			if (dis <= min)
			{
				min = dis;
				nearest = e;
			}
		}
		if (nearest == null)
			return;
		ChangeTarget(nearest);
		LookToTarget(nearest.myTransform);
		SetCurActionState(enStat.STAT_ACTION_ATK);
	}

	// Strikes every enemy within radius once per dash; a grab kill counts as a slide kill.
	private List<Enemy> m_dashHit = new List<Enemy>();
	private void HitAround(float radius, bool isGrab)
	{
		foreach (Enemy e in EnemyCtrl.instance.GetExistingEnemies().ToArray())
		{
			if (!e.CanBeAtk() || m_dashHit.Contains(e) || Vector3.Distance(GetCurPos(), e.GetCurPos()) > radius)
				continue;
			m_dashHit.Add(e);
			GlobalDef.enHitType hitType = GlobalDef.enHitType.HIT_TYPE_NONE;
			int damage = FightDamageFormula.Instance.AttackDamage(this, e, ref hitType);
			e.OnHit(damage, hitType, this, false);
			if (isGrab && e.IsDead())
				sliderKillEnemyCount++;
		}
	}

	public bool IsGrabAtkAvailble()
	{
		return !IsDead() && CheckSp();
	}

	public void DoGrab(Vector3 dir, int force)
	{
		m_dashDir = dir;
		m_dashDir.y = 0;
		m_grabLeft = force / 100f;
		m_dashHit.Clear();
		GrabStart = true;
	}

	public override bool OnHit(int hp, GlobalDef.enHitType type, Character attacker, bool isSkill)
	{
		// A dodged or blocked hit deals nothing: the state event gets "evade" or "blocked" and
		// false is returned.
		if (type == GlobalDef.enHitType.HIT_TYPE_DODGE || type == GlobalDef.enHitType.HIT_TYPE_BLOCK)
		{
			Dictionary<string, object> dict = new Dictionary<string, object>();
			dict.Add("name", type == GlobalDef.enHitType.HIT_TYPE_DODGE ? "evade" : "blocked");
			if (eventOnState != null)
				eventOnState(enStat.STAT_ACTION_COMMONANI, dict);
			return false;
		}
		bool hit = base.OnHit(hp, type, attacker, isSkill);
		// Negative hp heals through the same path, so only positive damage counts as a hit taken.
		if (hit && hp > 0)
			hitBackCount++;
		return hit;
	}

	public override bool OnDead()
	{
		if (!base.OnDead())
			return false;
		UIBattleManager.instance.ShowTipRevive();
		return true;
	}

	// A picked-up drop: coins, diamonds and items join the level's gifts (LevelDataManager, which the finish panel
	// pays out within the dungeon's caps); a drink heals a fifth of the HP and SP fills SP at once.
	public override void GetDropItem(int type, int id, int num)
	{
		// The same int is read first as an item type. If it is none of those four, it is read as a
		// bag type, and any other value is ignored.
		switch ((GlobalDef.enItemType)type)
		{
			case GlobalDef.enItemType.COIN:
				LevelDataManager.instance.AddGold(num);
				break;
			case GlobalDef.enItemType.DIAMOND:
				LevelDataManager.instance.AddDiamond(num);
				break;
			case GlobalDef.enItemType.DRINK:
				// A heal is a negative hit of 20% of max HP per drink, so max HP 1000 and num 2
				// gives OnHit(-400).
				OnHit(-(int)(GetMaxHp() * 0.2f * num), GlobalDef.enHitType.HIT_TYPE_NONE, this, false);
				break;
			case GlobalDef.enItemType.SP:
				OnSp(num);
				break;
			default:
				switch ((GlobalDef.BagType)type)
				{
					case GlobalDef.BagType.Equipment:
						LevelDataManager.instance.AddEquipment(id, num);
						break;
					case GlobalDef.BagType.Material:
						LevelDataManager.instance.AddMeterial(id, num);
						break;
					case GlobalDef.BagType.PotionItem:
						LevelDataManager.instance.AddMedicine(id, num);
						break;
					case GlobalDef.BagType.HERO:
						LevelDataManager.instance.AddGeneral(id, num);
						break;
				}
				break;
		}
	}

	// Back to full HP where it fell.
	public void OnRevive()
	{
		m_isDead = false;
		m_data.setCurPro((int)GlobalDef.ProType.PRO_HP, GetMaxHp());
		RaisePropChange(GlobalDef.NewHeroProperty.PRO_HP, GetMaxHp(), GetMaxHp(), GetMaxHp());
		m_sp = 100;
		m_ai = null;
		base.SetCurActionState(enStat.STAT_ACTION_IDLE, null);
		if (eventOnRevive != null)
			eventOnRevive();
	}
}
