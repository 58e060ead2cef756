// The level's flow: builds the level from its tables (heroes, the versus opponent, castle, one stage per enemy wave, the boss), plays the opening dialogue, runs the stages in turn, and ends the level.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Lives on the level's scene object; Awake builds everything under a "Level" child, Start plays
/// the dialogue, and FightBegin runs the stages in the order of the dungeon table's waves.
/// </summary>
public class LevelFlowCtrl : MonoBehaviour
{
	// The level as the dungeon table gives it (columns level_type, castle, waves "monster:count|...", boss_id).
	public class LevelConfig
	{
		public int dungeonId;
		public int castleId;
		public int bossId;
		/// <summary>
		/// 1 when the dungeon has a boss, -1 when it has none.
		/// </summary>
		public int bossSum = -1;
		public List<CreateEnemyParams> waves = new List<CreateEnemyParams>();
		public LevelWayCtrl wayCtrl;
		public List<Transform> otherPos = new List<Transform>();
		public Vector3 playerPos = Vector3.zero;
		public Vector3 castlePos = new Vector3(0f, 0f, -1.5f);
		public Vector3 enemyPos = new Vector3(0f, 0f, 4f);

		/// <summary>
		/// Example: waves "2001:5|2002:3" with boss_id 3001 gives three waves: 2001 five times,
		/// 2002 three times (each 0.3 s apart), then the boss as a wave of its own.
		/// </summary>
		public static LevelConfig Load(int dungeonId)
		{
			StaticDungeon t = StaticDungeon.Instance();
			LevelConfig config = new LevelConfig();
			config.dungeonId = dungeonId;
			config.castleId = t.getInt(dungeonId, "castle");
			config.bossId = t.getInt(dungeonId, "boss_id");
			config.bossSum = config.bossId > 0 ? 1 : -1;
			// A part without a colon, with an id that is not a number, or with id 0 is skipped; a
			// count that is not a number is read as 0, so that wave spawns nothing.
			foreach (string part in t.getStr(dungeonId, "waves").Split('|'))
			{
				string[] kv = part.Split(':');
				int id;
				if (kv.Length < 2 || !int.TryParse(kv[0], out id) || id == 0)
					continue;
				CreateEnemyParams cp = new CreateEnemyParams();
				cp.id = id;
				int.TryParse(kv[1], out cp.count);
				cp.disTime = 0.3f;
				config.waves.Add(cp);
			}
			// The boss wave is appended last, so it becomes the final stage.
			if (config.bossId > 0)
			{
				CreateEnemyParams boss = new CreateEnemyParams();
				boss.id = config.bossId;
				config.waves.Add(boss);
			}
			return config;
		}
	}

	// Puts the enemies of the stages, barracks, way points and overtime penalties into the battle.
	public class Executor
	{
		private LevelFlowCtrl ctrl;
		/// <summary>
		/// Every coroutine started here is kept so StopAll can stop the spawning at game over or on
		/// a reset; they run on the controller, so they also end with it.
		/// </summary>
		private List<Coroutine> routines = new List<Coroutine>();

		public Executor(LevelFlowCtrl ctrl)
		{
			this.ctrl = ctrl;
		}

		/// <summary>
		/// Stage and overtime enemies are counted by EnemyCtrl (statistics true); way point enemies
		/// are not.
		/// </summary>
		public void AddEnemiesByLevelFlowContinue(CreateEnemyParams cp, Action<Character> eventDead)
		{
			Run(CreateEnemies(cp, eventDead, true));
		}

		public void AddEnemiesByWayPoint(CreateEnemyParams cp)
		{
			Run(CreateEnemies(cp, null, false));
		}

		public void AddEnemiesByOvertimePenalty(CreateEnemyParams cp, Action<Character> eventDead)
		{
			Run(CreateEnemies(cp, eventDead, true));
		}

		// Keeps cp.count enemies out of the barrack while it stands, one every cp.disTime seconds.
		public void AddLimitEnemiesWithBarrack(EnemyDoor door, CreateEnemyParams cp)
		{
			// The condition is checked before each spawn; once the door is destroyed or dead the
			// loop ends and no more enemies come.
			Run(CreateLimitEnemies(cp, () => door != null && !door.IsDead(), door != null ? door.transform : null));
		}

		// Keeps cp.count enemies in the stage while it is the current one.
		public void AddLimitEnemiesWithLevelFlowContinue(CreateEnemyParams cp, LevelFlowContinueTrigger trigger)
		{
			// The stage current now is captured, so the spawner stops as soon as the flow moves to
			// another stage or the level ends.
			LevelFlowContinue flow = ctrl.curFlowContinue;
			Run(CreateLimitEnemies(cp, () => ctrl.curFlowContinue == flow && !ctrl.IsOver(), null));
		}

		private void Run(IEnumerator routine)
		{
			routines.Add(ctrl.StartCoroutine(routine));
		}

		public void StopAll()
		{
			foreach (Coroutine c in routines)
			{
				if (c != null)
					ctrl.StopCoroutine(c);
			}
			routines.Clear();
		}

		/// <summary>
		/// With disTime 0 the loop never yields and the whole wave appears in one frame.
		/// </summary>
		private IEnumerator CreateEnemies(CreateEnemyParams cp, Action<Character> eventDead, bool statistics)
		{
			if (cp.delayTime > 0f)
				yield return new WaitForSeconds(cp.delayTime);
			for (int i = 0; i < cp.count; i++)
			{
				Enemy e = ctrl.CreateEnemy(cp.id, cp.pos, cp.scale, i);
				if (statistics)
					EnemyCtrl.instance.AddEnemy(e);
				else
					EnemyCtrl.instance.AddEnemyDontStatistics(e);
				if (eventDead != null)
					e.eventDead += eventDead;
				if (cp.disTime > 0f)
					yield return new WaitForSeconds(cp.disTime);
			}
		}

		/// <summary>
		/// Each pass drops dead or destroyed enemies and adds one if fewer than cp.count are alive,
		/// then waits at least 0.5 s: count 3 with disTime 0.3 adds one every 0.5 s until three
		/// stand, then one more each time one dies.
		/// </summary>
		private IEnumerator CreateLimitEnemies(CreateEnemyParams cp, Func<bool> alive, Transform at)
		{
			if (cp.delayTime > 0f)
				yield return new WaitForSeconds(cp.delayTime);
			List<Enemy> list = new List<Enemy>();
			int n = 0;
			while (alive())
			{
				list.RemoveAll(x => x == null || x.IsDead());
				if (list.Count < cp.count)
				{
					// The spawn point falls back to the barrack; when both are null, CreateEnemy
					// uses the enemies' gate.
					Enemy e = ctrl.CreateEnemy(cp.id, cp.pos != null ? cp.pos : at, cp.scale, n++);
					EnemyCtrl.instance.AddEnemy(e);
					list.Add(e);
				}
				yield return new WaitForSeconds(Mathf.Max(cp.disTime, 0.5f));
			}
		}
	}

	private static LevelFlowCtrl mInstance;
	public static LevelFlowCtrl instance
	{
		get
		{
			// Found in the scene when used before Awake; Awake and OnDestroy keep it pointing at
			// the live controller.
			if (mInstance == null)
				mInstance = FindObjectOfType(typeof(LevelFlowCtrl)) as LevelFlowCtrl;
			return mInstance;
		}
	}

	public LevelConfig curConfig;
	public Executor executor;
	public LevelFlowContinue curFlowContinue;
	public List<LevelFlowContinue> flows = new List<LevelFlowContinue>();
	public Castle castle;
	public int curStep;
	/// <summary>
	/// Seconds of fighting, counted only while the fight runs and is not over.
	/// </summary>
	public float curTime;
	public bool isFinishByUI;
	public bool isResetWithEndLess;
	/// <summary>
	/// True while the current stage is done but the next one has not begun, such as between endless
	/// rounds or after a reset.
	/// </summary>
	public bool isWaitCreateEnemy;
	public Action delInit;
	public Action<int> eventRefreshAction;
	public Action<float> eventCountDownTimer;

	private Action<int, int> eventStep;
	private Action<int, int> eventStage;
	private Action<int, int> eventKillBarrack;
	private Action<float> eventOvertime;
	/// <summary>
	/// One countdown shared by every overtime listener; LoginOvertimePenalty resets it.
	/// </summary>
	private float overtimeLeft;
	/// <summary>
	/// Counted in FightBegin from the Barrack components under this object.
	/// </summary>
	private int barrackSum;
	private int barrackKills;
	private bool isFight;
	private bool isOver;
	private bool isGuide;
	private GameObject levelRoot;

	// The first-launch battle, played as guide module 0 (LoginUI.EnterGame); its win saves the module.
	public const int FIRST_BATTLE_ID = 399102;

	void Awake()
	{
		mInstance = this;
		if (GetComponent<GameCtrl>() == null)
			gameObject.AddComponent<GameCtrl>();
		EnemyCtrl.Reset();
		executor = new Executor(this);
		// The config prepared during loading is reused only when it belongs to this dungeon;
		// otherwise it is read from the table again.
		curConfig = LoadLevelConfig.config != null && LoadLevelConfig.config.dungeonId == LevelData.curDungeonId ? LoadLevelConfig.config : LevelConfig.Load(LevelData.curDungeonId);
		LevelData.isInGame = true;
		ObjectManager.mainCamera = Camera.main;
		// The level's gifts start empty under the dungeon's caps, and the one-game daily counters from 0.
		LevelDataManager.instance.InitMax();
		// These daily task counters count one game, so they start from 0 at every level.
		DailyTaskDataManager.instance.killOnceCount = 0;
		DailyTaskDataManager.instance.useGeneralSkillInOneGameCount = 0;
		// While the first battle runs, the guide module is set to NORMAL; OnDestroy clears it
		// again.
		isGuide = LevelData.curDungeonId == FIRST_BATTLE_ID;
		if (isGuide)
			MonoInstancePool.getInstance<GuideLocalData>().curGuideModule = (int)GuideModuleType.NORMAL;
		// BuildLevel needs curConfig and the executor, so it comes after both are set.
		BuildLevel();
	}

	// The stage's opening dialogue plays first (a replayed stage has none); the level begins in its callback.
	void Start()
	{
		if (UIBattleManager.instance != null)
			DialogManager.instance.ShowDungeonOPDialog(BeginLevel);
		else
			BeginLevel();
	}

	private void BeginLevel()
	{
		if (delInit != null)
			delInit();
		if (LevelData.levelType == GlobalDef.LevelType.Arcade && ArcadeCtrl.instance != null)
			ArcadeCtrl.instance.Init();
		if (LevelData.levelType == GlobalDef.LevelType.Endless && EndLessCtrl.instance != null)
			EndLessCtrl.instance.GameStart();
		// A story level shows its goals first, and the player starts the fight from them (UIBattlePvePanel.BattleBegin);
		// other levels, or a level without the battle screen, start at once.
		if (UIBattleManager.instance != null && !LevelData.IsPVPMode && LevelData.levelType != GlobalDef.LevelType.Arcade)
			UIBattleManager.instance.ShowPVEAchievement();
		else
			FightBegin();
	}

	void OnDestroy()
	{
		if (mInstance == this)
			mInstance = null;
		LevelData.isInGame = false;
		// Only a module still at NORMAL is cleared, so a module the guide has moved on to is kept.
		if (isGuide && MonoInstancePool.getInstance<GuideLocalData>().curGuideModule == (int)GuideModuleType.NORMAL)
			MonoInstancePool.getInstance<GuideLocalData>().curGuideModule = -1;
	}

	void Update()
	{
		// Nothing counts before FightBegin or after OnGameOver.
		if (!isFight || isOver)
			return;
		curTime += Time.deltaTime;
		if (eventOvertime != null)
		{
			overtimeLeft -= Time.deltaTime;
			// Listeners get the seconds left, never below 0; eventCountDownTimer instead gets the
			// time elapsed.
			eventOvertime(Mathf.Max(overtimeLeft, 0f));
		}
		if (eventCountDownTimer != null)
			eventCountDownTimer(curTime);
	}

	#region building the level
	private void BuildLevel()
	{
		levelRoot = KMTools.AddGameObj(gameObject);
		levelRoot.name = "Level";
		for (int i = 0; i < 4; i++)
		{
			GameObject pos = KMTools.AddGameObj(levelRoot);
			pos.name = "OtherPos" + i;
			// Four points at 1.5 around the enemies' gate, 90 degrees apart: i = 1 turns forward
			// into (1,0,0), so that point is enemyPos + (1.5, 0, 0).
			pos.transform.position = curConfig.enemyPos + Quaternion.Euler(0, 90 * i, 0) * Vector3.forward * 1.5f;
			curConfig.otherPos.Add(pos.transform);
		}

		HeroData mainData = HeroManager.instance.getMainHero();
		// An arcade stage fights with the hero picked on the arcade screen, whole again at each stage and after a revive.
		if (LevelData.levelType == GlobalDef.LevelType.Arcade)
		{
			mainData = ArcadeManager.instance.player;
			mainData.refreshCurProperty();
		}
		if (mainData != null)
		{
			MyPlayer player = CreateHero<MyPlayer>(mainData, "MyPlayer", curConfig.playerPos);
			player.m_unitType = enCharacterType.CHAR_TYPE_MYPLAYER;
			player.gameObject.AddComponent<UserCursorControl>();
			ObjectManager.myPlayer = player;
		}
		HeroData generalData = HeroManager.instance.getGeneralHero();
		ObjectManager.myGeneral = null;
		// A versus fight has no companion on the player's side.
		if (generalData != null && !LevelData.IsPVPMode)
		{
			General general = CreateHero<General>(generalData, "General", curConfig.playerPos + new Vector3(0.5f, 0f, -0.3f));
			general.m_unitType = enCharacterType.CHAR_TYPE_ATTENDANT;
			ObjectManager.myGeneral = general;
		}
		// A versus fight: the other side's hero and general; the fight is won when its hero falls.
		ObjectManager.enemyPlayer = null;
		ObjectManager.enemyGeneral = null;
		HeroData enemyData = PVPManager.instance.enemyPlayer;
		if (LevelData.IsPVPMode && enemyData != null)
		{
			string model = enemyData.resname;
			FashionData fashion = FashionManager.instance.GetOtherDressedFashion();
			// The other player's fashion replaces the model only when the hero is on the base
			// model "xiahoudun_1".
			if (model == "xiahoudun_1" && fashion != null)
				model = fashion.resname;
			Player enemy = CreateOtherHero<Player>(enemyData, model, "EnemyPlayer", curConfig.enemyPos);
			enemy.eventDead += c => GameCtrl.instance.GameWin(1f);
			ObjectManager.enemyPlayer = enemy;
			HeroData enemyGeneral = PVPManager.instance.enemyGeneral;
			if (enemyGeneral != null)
				ObjectManager.enemyGeneral = CreateOtherHero<General>(enemyGeneral, enemyGeneral.resname, "EnemyGeneral", curConfig.enemyPos + new Vector3(0.5f, 0f, 0.3f));
		}

		curConfig.wayCtrl = FindObjectOfType(typeof(LevelWayCtrl)) as LevelWayCtrl;
		if (curConfig.castleId > 0)
		{
			GameObject go = KMTools.AddGameObj(levelRoot);
			go.name = "Castle";
			go.transform.position = curConfig.castlePos;
			castle = go.AddComponent<Castle>();
			castle.team = Build.Team.Player;
			castle.templateID = curConfig.castleId;
			castle.res = KMTools.AddGameObj(go);
			castle.res.name = "Res";
			// The castle's body is an EnemyDoor with a health bar; its defence is set up in
			// FightBegin through castle.Init.
			castle.res.AddComponent<EnemyDoor>().hasHpBar = true;
		}

		// One inactive stage object per wave, the boss wave included; NextStep activates them
		// through Init.
		for (int i = 0; i < curConfig.waves.Count; i++)
		{
			GameObject go = KMTools.AddGameObj(levelRoot);
			go.name = "Stage" + (i + 1);
			LevelFlowContinue flow = go.AddComponent<LevelFlowContinue>();
			flow.isSign = false;
			flow.createEnemyParams.Add(curConfig.waves[i]);
			flows.Add(flow);
			SafeGameObject.SetActiveSafe(go, false);
		}
	}

	private T CreateHero<T>(HeroData data, string name, Vector3 pos) where T : Player
	{
		// The prefab comes from the hero table's resname for the template, not from data.resname,
		// so a fashion does not change the player's own model.
		GameObject prefab = Resources.Load("Prefab/Hero/" + StaticHero.Instance().getStr(data.templateID, "resname")) as GameObject;
		GameObject go = KMTools.AddGameObj(levelRoot, prefab);
		go.name = name;
		go.transform.position = pos;
		T hero = go.GetComponent<T>();
		// A prefab without the component gets one added, so the hero is always initialised as T.
		if (hero == null)
			hero = go.AddComponent<T>();
		hero.InitHero(data);
		hero.bEnemy = false;
		return hero;
	}

	// The other side's hero or general, on the model the loading pooled for it (LoadResToPool.LoadGameOtherHero, LoadGameHero).
	private T CreateOtherHero<T>(HeroData data, string model, string name, Vector3 pos) where T : Player
	{
		GameObject go = KMTools.AddGameObj(levelRoot);
		go.name = name;
		go.transform.position = pos;
		// When the model is not in the scene's pool, the hero stands on an empty object without a
		// model.
		if (PrefabManager.Instance().ContainsByScene(model))
		{
			Transform mod = PrefabManager.Instance().Spawn(model, pos, Quaternion.identity);
			if (mod != null)
				mod.parent = go.transform;
		}
		T hero = go.AddComponent<T>();
		hero.InitHero(data);
		// Registered as an enemy so the other side's hero and general count among the foes.
		EnemyCtrl.instance.AddEnemy(hero);
		return hero;
	}

	// A monster or boss of the monster table, at pos (or the enemies' gate), spread by its index.
	public Enemy CreateEnemy(int id, Transform pos, float scale, int index)
	{
		bool isBoss = StaticMonster_boss.Instance().HasData(id);
		GameObject prefab = Resources.Load("Prefab/Monster/" + MonsterItem.GetData(id).resname) as GameObject;
		GameObject go = KMTools.AddGameObj(levelRoot, prefab);
		go.name = "Monster" + id;
		// Five per row, 0.4 apart: index 0 sits at x -0.8; index 7 sits at x 0 and z 0.4 behind
		// the first row.
		go.transform.position = (pos != null ? pos.position : curConfig.enemyPos) + new Vector3((index % 5 - 2) * 0.4f, 0f, (index / 5) * 0.4f);
		// A scale of 0 or less keeps the prefab's scale.
		if (scale > 0f)
			go.transform.localScale = Vector3.one * scale;
		Enemy e = go.GetComponent<Enemy>();
		// The boss table decides Boss or Enemy only when the prefab has no Enemy of its own.
		if (e == null)
			e = isBoss ? go.AddComponent<Boss>() : go.AddComponent<Enemy>();
		// The enemy is not registered here; the callers add it to EnemyCtrl with or without
		// statistics.
		e.Init(new object[] { id });
		return e;
	}

	public Boss AddRandomBoss(int id)
	{
		// Null when the prefab already carries a plain Enemy; then nothing is registered.
		Boss boss = CreateEnemy(id, null, 1f, 0) as Boss;
		if (boss != null)
			EnemyCtrl.instance.AddEnemy(boss);
		return boss;
	}

	public List<Transform> GetConfigOtherPos()
	{
		return curConfig.otherPos;
	}
	#endregion

	#region the flow
	public void FightBegin()
	{
		// A second call does nothing, so barracks are not counted twice and the stages do not
		// restart.
		if (isFight)
			return;
		isFight = true;
		if (castle != null)
			castle.Init();
		if (curConfig.wayCtrl != null)
			curConfig.wayCtrl.Init();
		foreach (Barrack b in GetComponentsInChildren<Barrack>())
		{
			b.Init();
			barrackSum++;
		}
		if (UIBattleManager.instance != null)
			UIBattleManager.instance.GameStart();
		if (GameCtrl.instance != null)
			GameCtrl.instance.GameStart();
		if (LevelData.levelType == GlobalDef.LevelType.Endless && EndLessCtrl.instance != null)
			EndLessCtrl.instance.Init();
		// A versus fight has no stages: it ends when one side's hero falls.
		if (LevelData.IsPVPMode)
			return;
		NextStep();
	}

	// Starts the next stage; after the last one the level is won (endless levels go round again).
	private void NextStep()
	{
		if (isOver)
			return;
		// Outside endless the level is won once every stage has been played; with no stages it is
		// won at once, even in endless.
		if (flows.Count == 0 || (curStep >= flows.Count && LevelData.levelType != GlobalDef.LevelType.Endless))
		{
			curFlowContinue = null;
			GameCtrl.instance.GameWin(1f);
			return;
		}
		curStep++;
		// curStep counts from 1; in endless it goes round: with 3 stages, step 4 plays the first
		// stage again.
		curFlowContinue = flows[(curStep - 1) % flows.Count];
		if (LevelData.levelType == GlobalDef.LevelType.Endless)
			curFlowContinue.isCreateBossForEndLess = curStep > 1;
		curFlowContinue.Init();
		isWaitCreateEnemy = false;
		if (eventRefreshAction != null)
			eventRefreshAction(curStep);
		if (eventStep != null)
			eventStep(curStep, flows.Count);
		// A stage without a trigger begins at once; one with a trigger waits for the player to
		// reach it.
		if (curFlowContinue.trigger == null)
			curFlowContinue.TriggerEnter();
	}

	public bool IsWaitForExteral()
	{
		// True while the current stage has been chosen but has not finished its Init.
		return curFlowContinue != null && !curFlowContinue.isInit;
	}

	public void EventEnterFlowContinue()
	{
		isWaitCreateEnemy = false;
	}

	// The current stage is done: go on, or in endless wait for EndLessCtrl to go on.
	public bool ExternalContinue()
	{
		if (isOver)
			return false;
		// In endless the next stage waits until EndLessCtrl calls ContinueEndLessAction.
		if (LevelData.levelType == GlobalDef.LevelType.Endless)
			isWaitCreateEnemy = true;
		else
			NextStep();
		return true;
	}

	public void ContinueEndLessAction()
	{
		NextStep();
	}

	public void TestCurStep(int step)
	{
		curStep = step;
	}

	// Stops the spawning, clears the monsters and stage, and waits for the next action.
	public void StopAllActionAndReset()
	{
		executor.StopAll();
		EnemyCtrl.instance.KillAllEnemies();
		if (curFlowContinue != null)
			curFlowContinue.Reset();
		// Marks that no stage is running until the next step begins.
		isWaitCreateEnemy = true;
	}

	public IEnumerator ResetPlayerPosWithEndLess()
	{
		// Callers can poll isResetWithEndLess: it is false until the positions have been set one
		// frame later.
		isResetWithEndLess = false;
		yield return null;
		if (ObjectManager.myPlayer != null)
			ObjectManager.myPlayer.SetCurPos(curConfig.playerPos);
		if (ObjectManager.myGeneral != null)
			ObjectManager.myGeneral.transform.position = curConfig.playerPos + new Vector3(0.5f, 0f, -0.3f);
		isResetWithEndLess = true;
	}

	public void KillBarrackEvent()
	{
		barrackKills++;
		if (eventKillBarrack != null)
			eventKillBarrack(barrackKills, barrackSum);
		// Only barrack levels are won this way, and only when at least one barrack was counted and
		// all of them have fallen.
		if (barrackSum > 0 && barrackKills >= barrackSum && LevelData.levelType == GlobalDef.LevelType.Barrack)
			GameCtrl.instance.GameWin(1f);
	}

	// A broken gate opens the way to the next stage.
	public void KillGateEvent()
	{
		// Moves on only when no stage is running or the current one is disabled, so a gate broken
		// mid-stage does not skip it.
		if (curFlowContinue == null || !curFlowContinue.enabled)
			NextStep();
	}

	public void RefreshStage(int cur, int sum)
	{
		if (eventStage != null)
			eventStage(cur, sum);
	}

	public void FailedWithPlayer()
	{
		GameCtrl.instance.GameLose(0f);
	}

	public bool IsOver()
	{
		return isOver;
	}

	public void OnGameOver()
	{
		// Once set, Update, NextStep and the stage-bound spawners all stop.
		isOver = true;
		executor.StopAll();
	}

	public void StopAllIEnumerator()
	{
		executor.StopAll();
		// Also stops the controller's other coroutines, such as ResetPlayerPosWithEndLess when it
		// was started on this object.
		StopAllCoroutines();
	}
	#endregion

	#region events
	public void LoginEventStep(Action<int, int> method) { eventStep += method; }
	public void LoginEventStage(Action<int, int> eventTipLastByEscort) { eventStage += eventTipLastByEscort; }
	public void LoginEventKillBarrack(Action<int, int> method) { eventKillBarrack += method; }

	// Counts timeParam seconds down to countTime.
	public void LoginOvertimePenalty(Action<float> countTime, int timeParam)
	{
		// Sets the one shared countdown, so a second listener restarts it for the first as well.
		overtimeLeft = timeParam;
		eventOvertime += countTime;
	}

	public void LogoutOvertimePenalty(Action<float> countTime)
	{
		eventOvertime -= countTime;
	}
	#endregion
}
