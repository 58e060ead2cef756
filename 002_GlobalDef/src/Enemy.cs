// A unit driven by AI tasks (monster, boss, building, convoy, and the heroes when the AI plays them): movement, HP bar, death (a kill by my side gives its exp and drop) and its task runner.
using System;
using System.Collections.Generic;
using UnityEngine;
using Task = BehaviorDesigner.Runtime.Tasks.Task;
using TaskStatus = BehaviorDesigner.Runtime.Tasks.TaskStatus;

/// <summary>
/// Each frame Update runs the unit's data update, its action state and current delegate, counts
/// down a registered warning, then ticks the AI. The task list is built lazily from CreateAI
/// whenever m_ai is null. Init and OnDead both clear it, so the next Update after death builds the
/// dead unit's list. Subclasses such as Convoy change behaviour by overriding CreateAI.
/// </summary>
public class Enemy : Character
{
	public float HP_BAR_W = 0.3f;
	public bool bHasHpBar = true;
	public bool invincible = false;
	public Transform exitTransform;
	public int m_aiStepIndex = 0;
	public float m_alarmRadius = 3f;
	public bool m_bHasAlarm = false;
	public bool m_bTriggerAlarm = false;
	public GameObject m_gameObject;
	public Transform m_transform;
	public float m_height = 1f;
	public int m_TemplateID;
	/// <summary>
	/// These are only flags in this class. ShowHpBar sets the first when bHasHpBar is on and the
	/// unit is alive; HideHpBar, DestroyHpBar and OnDead clear it.
	/// </summary>
	public bool isHpBarShown { get; private set; }
	public bool isWarningShown { get; private set; }

	protected Vector3 m_curDir = Vector3.forward;
	protected AITree m_ai;
	/// <summary>
	/// A one-shot callback that Update fires once m_warningTime has counted down to 0 or below. A
	/// second RegistWarningEnd replaces a pending one.
	/// </summary>
	private Action m_warningEnd;
	private float m_warningTime;
	/// <summary>
	/// Running sums of the positive hits OnHit accepted, over the unit's life;
	/// GetGeneralDamagePercent divides them.
	/// </summary>
	private float m_generalDamage;
	private float m_totalDamage;
	private bool m_bomberWarning;
	/// <summary>
	/// The attacker of the latest positive hit. OnDead uses it to decide whether the kill pays out
	/// exp and drops.
	/// </summary>
	private Character m_lastAtker;

	public Transform targetTransform
	{
		get { return target != null ? target.myTransform : null; }
	}

	protected override void Awake()
	{
		base.Awake();
		m_gameObject = gameObject;
		m_transform = transform;
		// A data object set before this point is kept; otherwise a MonsterData is made.
		// OnKilledByMySide casts to MonsterData to read the drop id.
		if (m_data == null)
			m_data = new MonsterData();
		UpdateModelHeight();
	}

	protected virtual void OnEnable()
	{
		if (!IsDead())
			ShowShadow();
	}

	protected virtual void Start()
	{
		ShowHpBar();
	}

	// parm: template id, then optionally the start position.
	public override void Init(object[] parm = null)
	{
		base.Init(parm);
		// parm[0] must be a boxed int, or no template is set. A parm[1] of Vector3.zero counts as
		// no position, so the unit stays where it was spawned.
		if (parm != null && parm.Length > 0 && parm[0] is int)
			setTemplateID((int)parm[0]);
		if (parm != null && parm.Length > 1 && parm[1] is Vector3 && (Vector3)parm[1] != Vector3.zero)
			SetCurPos((Vector3)parm[1]);
		// Clearing the tree makes the next Update build tasks for the new template.
		m_ai = null;
	}

	public virtual bool setTemplateID(int templateID)
	{
		m_TemplateID = templateID;
		// The template is parsed first, so the buff controller, Init and the attack speed that
		// follow work on its values.
		m_data.parseData(templateID);
		m_data.InitBuffController(this);
		m_data.Init();
		UpdateAttackSpeed();
		return true;
	}

	protected virtual void Update()
	{
		// While paused nothing advances, including the warning countdown and the AI.
		if (GameCtrl.isPause)
			return;
		// A unit whose data is not set up yet (a building before its stage) has nothing to update.
		if (m_data != null && m_data.GetBufferController != null && !IsDead())
			m_data.Update();
		UpdateActionState();
		if (!IsDead())
			ProcessCurDelegate();
		if (m_warningEnd != null)
		{
			m_warningTime -= Time.deltaTime;
			if (m_warningTime <= 0f)
			{
				// The callback is cleared before it runs, so it can register a new warning without
				// that one being wiped.
				Action end = m_warningEnd;
				m_warningEnd = null;
				end();
			}
		}
		if (m_ai == null)
			m_ai = new AITree(this, CreateAI());
		m_ai.Tick();
	}

	#region AI
	// Runs tasks in order like a Behavior Designer sequence: Running waits, Success goes on, Failure starts over.
	public class AITree
	{
		List<Task> tasks;
		int cur = 0;
		bool started = false;
		public bool enabled = true;

		public AITree(Enemy owner, List<Task> list)
		{
			tasks = list;
			foreach (Task t in tasks)
			{
				// Each task is bound to the owner's object and woken once here. OnStart runs each
				// time the task is entered.
				t.gameObject = owner.gameObject;
				t.OnAwake();
			}
		}

		public void Tick()
		{
			// An empty list, as a building gets, makes Tick do nothing. After Stop the tree stays
			// disabled; Init and OnDead build a new one instead.
			if (!enabled || tasks.Count == 0)
				return;
			Task t = tasks[cur];
			if (!started)
			{
				started = true;
				t.OnStart();
			}
			TaskStatus status = t.OnUpdate();
			if (status == TaskStatus.Running)
				return;
			t.OnEnd();
			started = false;
			cur = status == TaskStatus.Success ? (cur + 1) % tasks.Count : 0;
		}

		public void Stop()
		{
			// Stop gives the task in progress its OnEnd so it can finish cleanly.
			if (started)
				tasks[cur].OnEnd();
			enabled = false;
		}
	}

	// The tasks the unit runs; a dead monster hides and is removed.
	protected virtual List<Task> CreateAI()
	{
		List<Task> list = new List<Task>();
		// Buildings get no tasks. A dead unit gets only the task that schedules its removal.
		if (IsBuild())
			return list;
		if (IsDead())
		{
			list.Add(new SetOnDestroyDelay());
			return list;
		}
		list.Add(new SearchTarget());
		list.Add(new Move2Target());
		list.Add(new SkillState());
		list.Add(new NormalAtkState());
		return list;
	}

	public void EndAI(bool isEnd)
	{
		if (m_ai != null)
			m_ai.Stop();
	}

	public int GetAIStepID()
	{
		return m_data.GetAIStepID();
	}
	#endregion

	#region move
	public Vector3 GetCurDir() { return m_curDir; }

	public void SetCurDir(Vector3 dir)
	{
		dir.y = 0;
		// The direction is flattened. A near-zero vector keeps the previous direction rather than
		// normalizing zero.
		if (dir.sqrMagnitude > 0.000001f)
			m_curDir = dir.normalized;
	}

	public Quaternion GetCurRotation() { return myTransform.rotation; }
	public void SetCurRotation(Quaternion tmpQuat) { myTransform.rotation = tmpQuat; }
	public void SetCurPos(Vector3 pos) { myTransform.position = pos; }
	public void AddCurPos(Vector3 add) { myTransform.position += add; }

	// Moves one frame along dir at speed units a second; returns the distance moved.
	public float Move(Vector3 dir, float speed)
	{
		if (IsDead())
			return 0f;
		dir.y = 0;
		if (dir.sqrMagnitude < 0.000001f)
			return 0f;
		dir.Normalize();
		// For example, speed 5 at a 0.02 s frame moves 0.1 units. The unit also turns to face dir.
		float dis = speed * Time.deltaTime;
		myTransform.position += dir * dis;
		myTransform.rotation = Quaternion.LookRotation(dir);
		return dis;
	}

	public float GetMoveSpeed() { return GetPro(GlobalDef.ProType.PRO_MOV_SPEED); }
	public float GetWalkSpeed() { return GetPro(GlobalDef.ProType.PRO_WALK_SPEED); }
	public float GetWalkDis() { return m_data.GetWalkDis(); }
	public float GetMovDisAfterAtk() { return m_data.GetMovDisAfterAtk(); }
	public float GetIdleTimeBeforeAtk() { return m_data.GetIdleTimeBeforeAtk(); }
	public float GetIdleTimeAfterAtk() { return m_data.GetIdleTimeAfterAtk(); }
	public float GetRunAwayDis() { return GetAtkDis() * 2f; }

	public void SetTargetTouchPos()
	{
		if (target != null)
			touchPos = target.GetCurPos();
	}

	// True when the target stands within the attack distance, whatever way the unit faces.
	public bool IsCurAtkSelfRound()
	{
		// This is a full 3D distance, so a height difference counts too.
		return target != null && Vector3.Distance(GetCurPos(), target.GetCurPos()) <= GetAtkDis();
	}
	#endregion

	#region animation
	public void PlayAnimation(string animName)
	{
		if (m_animation != null)
			m_animation.Play(animName);
	}

	public float GetAnimationTime(string animName)
	{
		AnimationClip clip = m_animation != null ? m_animation.GetClip(animName ?? string.Empty) : null;
		// A missing clip or a zero-length clip gives 1 second.
		return clip != null && clip.length > 0f ? clip.length : 1f;
	}

	public float GetAnimSpeed(string animName)
	{
		return m_data.GetAnimSpeed(animName);
	}

	public void SetAnimationSpeed(string animName, float animSpd)
	{
	}
	#endregion

	#region skills and hits
	public enStat GetSkillStat(int skill_id)
	{
		return GetSkillBySkillId(skill_id) != null ? enStat.STAT_ACTION_SKILL : enStat.STAT_NONE;
	}

	// The shield skill is the unit's first skill of the table's shield range type (5).
	public SkillItem GetShieldSkill()
	{
		SkillManager mgr = m_data.GetSkillManager();
		foreach (SkillItem s in mgr.skills)
		{
			// The first match in the skill manager's order wins.
			if (s.data.range_type == 5)
				return s;
		}
		return null;
	}

	public void ResetAllSkillsCD()
	{
		m_data.ResetAllSkillsCD();
	}

	public override bool CanBeAtk()
	{
		return !invincible && base.CanBeAtk();
	}

	public override bool OnHit(int hp, GlobalDef.enHitType type, Character attacker, bool isSkill)
	{
		// Invincibility blocks only positive values; 0 or below still reaches base.OnHit.
		if (hp > 0 && invincible)
			return false;
		if (hp > 0 && attacker != null)
			m_lastAtker = attacker;
		bool hit = base.OnHit(hp, type, attacker, isSkill);
		// Only hits the base accepted are summed. For example, 30 from the attendant out of 120
		// total gives a percent of 0.25.
		if (hit && hp > 0)
		{
			m_totalDamage += hp;
			if (attacker != null && attacker.IsAttendant())
				m_generalDamage += hp;
			OnSetHitColor();
		}
		return hit;
	}

	public virtual void OnSetHitColor()
	{
	}

	// Something of an attack touched the unit: the attacker is the effect's user or the unit above it.
	public void ProcessHit(Transform other)
	{
		Character atker = null;
		Ef_base ef = other.GetComponent<Ef_base>();
		// The effect's user is tried first, then a Character above the touching object.
		if (ef != null && ef.m_user != null)
			atker = ef.m_user.GetComponent<Character>();
		if (atker == null)
			atker = other.GetComponentInParent<Character>();
		// Touches with no character behind them, and hits from the unit itself, are ignored.
		// Damage comes from FightDamageFormula as a non-skill hit.
		if (atker == null || atker == this)
			return;
		GlobalDef.enHitType hitType = GlobalDef.enHitType.HIT_TYPE_NONE;
		int damage = FightDamageFormula.Instance.AttackDamage(atker, this, ref hitType);
		OnHit(damage, hitType, atker, false);
	}

	// The share of the damage taken that came from the attendant.
	public float GetGeneralDamagePercent()
	{
		return m_totalDamage > 0f ? m_generalDamage / m_totalDamage : 0f;
	}

	public float GetHpPercent()
	{
		float max = GetMaxHp();
		return max > 0f ? GetCurHp() / max : 0f;
	}

	public bool IsInjured()
	{
		return !IsDead() && GetCurHp() < GetMaxHp();
	}
	#endregion

	#region death
	public override bool OnDead()
	{
		// If base.OnDead returns false, none of the cleanup or rewards below run.
		if (!base.OnDead())
			return false;
		HideHpBar();
		HideWarning();
		PlayDeadEffect();
		if (m_ai != null)
			m_ai.Stop();
		// Clearing the tree makes the next Update build the dead task list.
		m_ai = null;
		// Rewards are paid only when the last attacker is on my side and hostile to this unit.
		if (m_lastAtker != null && m_lastAtker.IsMySide() && m_lastAtker.IsEnemy(this))
			OnKilledByMySide();
		return true;
	}

	// A kill by my side: the level gains the unit's exp, its drop is rolled, and the daily kill task counts it.
	private void OnKilledByMySide()
	{
		LevelDataManager.instance.AddExp(m_data.GetExp());
		MonsterData data = m_data as MonsterData;
		if (data != null && data.dropId != 0)
			Drop(data.dropId);
		// The count is raised before RecordKillOnce runs.
		DailyTaskDataManager.instance.killOnceCount++;
		DailyTaskDataManager.instance.RecordKillOnce();
	}

	// Rolls the drop table row and throws its box out where the unit fell.
	private void Drop(int dropId)
	{
		DropItem drop = new DropItem();
		drop.parseData(dropId);
		int item = drop.RockItem();
		// A roll of 0 spawns no box.
		if (item == 0)
			return;
		GameObject prefab = Resources.Load("Prefab/Item/ItemBox") as GameObject;
		// The box comes from the pool, slightly above the unit's position.
		ItemBox box = PrefabManager.Instance().Spawn(prefab.transform, GetCurPos() + Vector3.up * 0.3f, Quaternion.identity).GetComponent<ItemBox>();
		box.Show();
		// Coin and diamond boxes carry the drop id and the rolled amount. Drink and SP boxes take
		// only the direction. Any other item type goes to SetBox with its type and item.
		switch ((GlobalDef.enItemType)drop.itemType)
		{
			case GlobalDef.enItemType.COIN:
				box.SetGold(dropId, item, m_curDir);
				break;
			case GlobalDef.enItemType.DIAMOND:
				box.SetDiamond(dropId, item, m_curDir);
				break;
			case GlobalDef.enItemType.DRINK:
				box.SetFood(m_curDir);
				break;
			case GlobalDef.enItemType.SP:
				box.SetSp(m_curDir);
				break;
			default:
				box.SetBox(drop.itemType, item, m_curDir);
				break;
		}
	}

	public virtual void PlayDeadEffect()
	{
	}

	public void BaseOnDead()
	{
		SetColliderEnabled(false);
	}

	public void ReleaseDataOnDead()
	{
		if (m_data != null)
			m_data.RemoveAllBuffer(true);
	}

	public void Hide()
	{
		HideMod();
		HideShadow();
		HideHpBar();
	}

	public int GetDeadModeType() { return 0; }
	public Texture GetMainTexture() { return renderer != null && renderer.material != null ? renderer.material.GetTexture("_MainTex") : null; }
	public Vector3 GetScale() { return myTransform.localScale; }

	public void SetDestroyDelay(float delay)
	{
		// Invoke calls DestroySelf by name, so renaming that method breaks delayed removal.
		Invoke("DestroySelf", delay);
	}

	private void DestroySelf()
	{
		Destroy(gameObject);
	}
	#endregion

	#region model, shadow, HP bar and warnings
	public virtual Transform GetMod()
	{
		// Finds a direct child named "Mod"; a subclass may override this.
		return m_transform.Find("Mod");
	}

	public virtual void ShowMod()
	{
		Transform mod = GetMod();
		if (mod != null)
			SafeGameObject.SetActiveSafe(mod.gameObject, true);
	}

	public virtual void HideMod()
	{
		Transform mod = GetMod();
		if (mod != null)
			SafeGameObject.SetActiveSafe(mod.gameObject, false);
	}

	public void ShowShadow() { SetChildActive("shadow", true); }
	public void HideShadow() { SetChildActive("shadow", false); }

	private void SetChildActive(string name, bool active)
	{
		Transform child = m_transform != null ? m_transform.Find(name) : null;
		if (child != null)
			SafeGameObject.SetActiveSafe(child.gameObject, active);
	}

	public virtual void UpdateModelHeight()
	{
		// The height comes from the scale's y and serves as the HUD's y offset.
		m_height = myTransform.localScale.y;
	}

	protected virtual float GetMyHUDPosY()
	{
		return m_height;
	}

	public virtual void ShowHpBar()
	{
		isHpBarShown = bHasHpBar && !IsDead();
	}

	public void HideHpBar() { isHpBarShown = false; }
	public void DestroyHpBar() { isHpBarShown = false; bHasHpBar = false; }

	public void ShowWarning(int range_type, int skillId) { isWarningShown = true; }
	public void HideWarning() { isWarningShown = false; }

	public void RegistWarningEnd(Action bossWarningEnd, float time)
	{
		// A later registration replaces both the callback and the remaining time.
		m_warningEnd = bossWarningEnd;
		m_warningTime = time;
	}

	public void ShowBomberWarning() { m_bomberWarning = true; }
	public void HideBomberWarning() { m_bomberWarning = false; }

	public void SetColliderEnabled(bool isEnabled)
	{
		if (collider != null)
			collider.enabled = isEnabled;
	}
	#endregion
}
