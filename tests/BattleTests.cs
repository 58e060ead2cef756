using System.Collections.Generic;
using System.Linq;
using BehaviorDesigner.Runtime.Tasks;
using StandIn;
using UnityEngine;
using Xunit;

// The battle: damage, the AI tasks, a level's flow, endless and arcade scoring, and level 1 played to its end.
public class BattleTests
{
	const int Soldier = 310001;	// monster table: attack 30, defence 5, crit 5, hit 90, level 1, 200 HP
	const int Stage1 = 360001;	// the stage open on a first launch
	const string Ui = "UI Root/Camera/UIBattleManager/";

	// The Game scene of that dungeon, entered as the game does after the loading screen.
	// The loading screen pools the effects a picked-up drop plays (LoadResToPool.LoadEffectUI).
	static void EnterLevel(int dungeonId)
	{
		TestGame.Launch();
		ArcadeManager.instance.SetDataByIdx(1);	// an arcade stage fights with the hero picked on the arcade screen
		LevelData.SetData(dungeonId, 1);
		LoadResToPool.LoadEffectUI();
		Host.LoadScene("Game");
		Host.Step();
	}

	// The player taps through the opening dialogue, then starts the fight from the level's goals.
	internal static void Begin()
	{
		Assert.True(TestGame.StepUntil(() => TapDialog() && GameObject.Find(Ui + "PVE/AchievementTip/Begin") != null, 600));
		GameObject.Find(Ui + "PVE/AchievementTip/Begin").SendMessage("OnClick");
		Assert.True(TestGame.StepUntil(() => LevelFlowCtrl.instance.curStep == 1, 60));
	}

	// Taps the dialogue shown, every tenth frame; always true.
	static bool TapDialog()
	{
		DialogManager dialog = Object.FindObjectOfType(typeof(DialogManager)) as DialogManager;
		if (dialog != null && dialog.pnlDialog.gameObject.activeInHierarchy && Time.frameCount % 10 == 0)
			dialog.pnlDialog.gameObject.SendMessage("OnClick");
		return true;
	}

	static Enemy Spawn(int id, Vector3 pos)
	{
		Enemy e = LevelFlowCtrl.instance.CreateEnemy(id, null, 1f, 0);
		e.SetCurPos(pos);
		EnemyCtrl.instance.AddEnemy(e);
		return e;
	}

	static void Kill(Character c)
	{
		c.OnHit((int)c.GetMaxHp(), GlobalDef.enHitType.HIT_TYPE_NONE, ObjectManager.myPlayer, false);
	}

	static void KillAll(int count)
	{
		Assert.True(TestGame.StepUntil(() => EnemyCtrl.instance.existingEnemyCount == count, 300));
		Assert.All(EnemyCtrl.instance.GetExistingEnemies(), e => Assert.Equal(Soldier, e.m_TemplateID));
		foreach (Enemy e in EnemyCtrl.instance.GetExistingEnemies().ToArray())
			Kill(e);
	}

	// The damages of one attack under 200 random draws (seeded: the dodge and crit rolls), by hit type.
	static Dictionary<GlobalDef.enHitType, int[]> Attacks(Character atker, Character target)
	{
		List<KeyValuePair<GlobalDef.enHitType, int>> hits = new List<KeyValuePair<GlobalDef.enHitType, int>>();
		for (int seed = 0; seed < 200; seed++)
		{
			UnityEngine.Random.seed = seed;
			GlobalDef.enHitType type = GlobalDef.enHitType.HIT_TYPE_NONE;
			int damage = FightDamageFormula.Instance.AttackDamage(atker, target, ref type);
			hits.Add(new KeyValuePair<GlobalDef.enHitType, int>(type, damage));
		}
		return hits.GroupBy(h => h.Key).ToDictionary(g => g.Key, g => g.Select(h => h.Value).Distinct().ToArray());
	}

	static void SetPro(Character c, GlobalDef.ProType type, float value)
	{
		c.m_data.setMaxPro((int)type, value);
	}

	[Fact]
	public void AnAttackDoesAttackMinusDefencePlus100DoubledOnACritAndNothingWhenDodged()
	{
		TestGame.Fresh();
		Enemy atker = new GameObject("Atker").AddComponent<Enemy>();
		atker.Init(new object[] { Soldier });
		Enemy target = new GameObject("Target").AddComponent<Enemy>();
		target.Init(new object[] { Soldier });
		SetPro(atker, GlobalDef.ProType.PRO_CRIT, 50);
		SetPro(target, GlobalDef.ProType.PRO_DEFANCE, 50);

		Dictionary<GlobalDef.enHitType, int[]> hits = Attacks(atker, target);
		Assert.Equal(new[] { GlobalDef.enHitType.HIT_TYPE_NONE, GlobalDef.enHitType.HIT_TYPE_CRIT }, hits.Keys.OrderBy(k => k));
		Assert.Equal(new[] { 30 - 50 + 100 }, hits[GlobalDef.enHitType.HIT_TYPE_NONE]);
		Assert.Equal(new[] { 2 * 80 }, hits[GlobalDef.enHitType.HIT_TYPE_CRIT]);

		// A defence above the attack leaves the attacker's floor, half its level (1): nothing.
		SetPro(target, GlobalDef.ProType.PRO_DEFANCE, 500);
		SetPro(atker, GlobalDef.ProType.PRO_CRIT, 0);
		Assert.Equal(new[] { 0 }, Attacks(atker, target)[GlobalDef.enHitType.HIT_TYPE_NONE]);

		// The defender dodges at its dodge rate (at most 50%); a dodged attack does nothing.
		SetPro(target, GlobalDef.ProType.PRO_DEFANCE, 0);
		SetPro(target, GlobalDef.ProType.PRO_DODGE, 30);
		hits = Attacks(atker, target);
		Assert.Equal(new[] { 0 }, hits[GlobalDef.enHitType.HIT_TYPE_DODGE]);
		Assert.Equal(new[] { 130 }, hits[GlobalDef.enHitType.HIT_TYPE_NONE]);
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void GetNearestTargetTakesTheNearestEnemyInReachAndCheckTargetInDisAnswersForTheRange()
	{
		EnterLevel(Stage1);
		MyPlayer hero = ObjectManager.myPlayer;
		Enemy near = Spawn(Soldier, hero.GetCurPos() + new Vector3(0f, 0f, 0.8f));
		Enemy far = Spawn(Soldier, hero.GetCurPos() + new Vector3(1.2f, 0f, 0f));
		Spawn(Soldier, hero.GetCurPos() + new Vector3(0f, 0f, 3f));

		GetNearestTarget search = new GetNearestTarget { gameObject = hero.gameObject };
		Assert.Equal(TaskStatus.Success, Tick(search));
		Assert.Same(near, hero.target);
		// The nearest falls: the next search takes the one left in reach, then none is left in reach.
		Kill(near);
		Assert.Equal(TaskStatus.Success, Tick(search));
		Assert.Same(far, hero.target);
		Kill(far);
		Assert.Equal(TaskStatus.Failure, Tick(search));
		Assert.Null(hero.target);

		CheckTargetInDis check = new CheckTargetInDis { gameObject = hero.gameObject };
		hero.aiAddHpTargetPos = hero.GetCurPos() + new Vector3(0.3f, 0f, 0f);
		Assert.Equal(TaskStatus.Success, Tick(check));
		Assert.Equal(hero.aiAddHpTargetPos, hero.touchPos);
		hero.aiAddHpTargetPos = hero.GetCurPos() + new Vector3(2f, 0f, 0f);
		Assert.Equal(TaskStatus.Failure, Tick(check));
		Assert.Empty(Host.Exceptions);
	}

	static TaskStatus Tick(Task task)
	{
		task.OnAwake();
		task.OnStart();
		TaskStatus status = task.OnUpdate();
		task.OnEnd();
		return status;
	}

	[Fact]
	public void ALevelSpawnsItsWavesFromTheTableGoesOnWhenOneIsKilledAndIsLostWhenTheCastleFalls()
	{
		EnterLevel(Stage1);	// waves 310001:3|310001:4, castle 320001
		Assert.Equal(0, EnemyCtrl.instance.existingEnemyCount);
		Begin();
		KillAll(3);
		Assert.True(TestGame.StepUntil(() => LevelFlowCtrl.instance.curStep == 2, 60));
		Assert.True(TestGame.StepUntil(() => EnemyCtrl.instance.existingEnemyCount == 4, 300));
		Assert.Equal(3, EnemyCtrl.instance.enemyKills);

		Kill(LevelFlowCtrl.instance.castle.GetEnemyDoor());
		Assert.True(TestGame.StepUntil(() => GameObject.Find(Ui + "PVE/FinishLose") != null, 120));
		Assert.True(GameCtrl.instance.isOver);
		Assert.False(GameCtrl.instance.isWin);
		Assert.True(LevelFlowCtrl.instance.IsOver());
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void AnEndlessRunScoresItsKillsStepsAndBossesWhenItEnds()
	{
		EnterLevel(399001);	// waves 310001:4|310001:5; a boss comes 30 s into each stage
		int gold = UserData.instance.getMoney((int)GlobalDef.MoneyType.MONEY_GOLD);
		Begin();
		KillAll(4);
		Assert.True(TestGame.StepUntil(() => Object.FindObjectOfType(typeof(Boss)) != null, 1200));
		Kill((Boss)Object.FindObjectOfType(typeof(Boss)));
		Assert.True(TestGame.StepUntil(() => LevelFlowCtrl.instance.curStep == 2, 300));
		// The boss fell with the hero above 80% HP (80), as the run's fifth kill (12).
		Assert.Equal(80 + 12, (int)EndLessCtrl.instance.score);
		// Leaving an endless run is its end.
		UIBattleManager.instance.BtnExitForPausePanel();
		Assert.True(TestGame.StepUntil(() => GameObject.Find(Ui + "PVE/EndLessFinish") != null, 60));
		int score = 4 * 3 + 1 * 10 + 2 * 100 + 80 + 12;
		Assert.Equal(score.ToString(), GameObject.Find(Ui + "PVE/EndLessFinish/Score").GetComponent<UILabel>().text);
		Assert.Equal(score, EndLessManager.instance.highScore);
		// Reaching the first step gives 50 gold, clearing it 100; the finish pays the 50 each soldier dropped.
		Assert.Equal(gold + 150 + 4 * 50, UserData.instance.getMoney((int)GlobalDef.MoneyType.MONEY_GOLD));
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void AWonArcadeLevelIsScoredFromTheRunAndRecorded()
	{
		EnterLevel(ArcadeCtrl.First_Level_ID);	// the arcade fight starts at once
		Assert.Equal(1, LevelFlowCtrl.instance.curStep);
		KillAll(3);
		Assert.True(TestGame.StepUntil(() => LevelFlowCtrl.instance.curStep == 2, 60));
		KillAll(4);
		Assert.True(TestGame.StepUntil(() => GameObject.Find(Ui + "Arcade/FinishWin") != null, 120));
		ArcadeScore score = ArcadeCtrl.instance.curLevelScore;
		// Never hit back: 1600 + 4000 for the hits, an S; quick: over 5000 for the time, an S; full HP (the Swordsman's 1200 of the table's 1000): 4800, an A.
		Assert.Equal(5600, score.hitBackScore);
		Assert.Equal(ArcadeScore.Level.S, score.timeLevel);
		Assert.Equal(4800, score.hpScore);
		Assert.Equal(ArcadeScore.Level.S, score.sumLevel);
		Assert.Equal(1000 + score.timeScore + 4800 + 5600, score.sumScore);
		Assert.Equal(new[] { score.sumScore }, ArcadeCtrl.listRecord.Select(r => r.score));
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void Level1PlayedByAutoFightIsWonAndPassedInTheProfile()
	{
		TestGame.Launch();
		UserData.instance.addVipExp(500);	// VIP 2 opens the auto fight
		int first = DungeonDataManager.instance.lastDungeonID;
		int gold = UserData.instance.getMoney((int)GlobalDef.MoneyType.MONEY_GOLD);
		LevelData.SetData(first, 1);
		SceneCtrl.ToGame();
		Assert.True(TestGame.StepUntil(() => TapDialog() && GameObject.Find(Ui + "PVE/AchievementTip/Begin") != null, 600));
		GameObject.Find(Ui + "AutoFight").SendMessage("OnClick");
		GameObject.Find(Ui + "PVE/AchievementTip/Begin").SendMessage("OnClick");
		Assert.Equal(enStat.STAT_CONTROL_AI, ObjectManager.myPlayer.GetCurControlState());

		// The hero fights by itself; the player only taps through the closing dialog.
		Assert.True(TestGame.StepUntil(() => TapDialog() && GameObject.Find(Ui + "PVE/FinishWin") != null, 3000));
		Assert.True(GameCtrl.instance.isWin);
		Assert.Equal(7, EnemyCtrl.instance.enemyKills);
		DungeonData data = DungeonDataManager.GetStaticData(first);
		// Cleared with over half of his health and within the time: the stars of all three goals.
		Assert.Equal(3, (int)data.star);
		Assert.True(DungeonDataManager.GetStaticData(data.linkeddg).unlock);
		Assert.Equal(data.linkeddg, DungeonDataManager.instance.lastDungeonID);
		Assert.Equal(gold + DungeonDataManager.GetFirstPassAward(first).gold + LevelDataManager.instance.gold, UserData.instance.getMoney((int)GlobalDef.MoneyType.MONEY_GOLD));
		Assert.Empty(Host.Exceptions);
	}

	static int Gold { get { return UserData.instance.getMoney((int)GlobalDef.MoneyType.MONEY_GOLD); } }

	static bool Shown(string path) { return GameObject.Find(Ui + path) != null; }

	// Kills the enemies on the field as they come until the level ends.
	internal static bool KillUntil(string end)
	{
		return TestGame.StepUntil(() =>
		{
			TapDialog();
			if (EnemyCtrl.instance != null)
				foreach (Enemy e in EnemyCtrl.instance.GetExistingEnemies().ToArray())
					if (!e.IsDead()) Kill(e);
			return Shown(end);
		}, 1200);
	}

	[Fact]
	public void AWonStagePaysTheGoldAndExpPickedUpFromItsKills()
	{
		EnterLevel(Stage1);	// soldiers drop 50 gold (drop row 3) and give 10 exp
		int gold = Gold;
		Begin();
		KillAll(3);
		// The coins fly to the hero 5 s after they land, into the level's gifts, not the purse.
		Assert.True(TestGame.StepUntil(() => LevelDataManager.instance.gold == 3 * 50, 600));
		Assert.Equal(gold, Gold);
		Assert.True(KillUntil("PVE/FinishWin"));
		Assert.Equal(7 * 10, (int)LevelDataManager.instance.exp);
		Assert.Equal(7, DailyTaskDataManager.instance.killOnceCount);
		Assert.Equal(gold + DungeonDataManager.GetFirstPassAward(LevelData.curDungeonId).gold + LevelDataManager.instance.gold, Gold);
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void AStageWonBelowHalfHealthEarnsOnlyTheGoalsItMetAndARelaunchKeepsThem()
	{
		EnterLevel(Stage1);
		DungeonData data = DungeonDataManager.GetStaticData(Stage1);
		WinHurt(StaticGlobal_parameter.Instance().GetParam(850139) + 1);
		Assert.Equal(new[] { true, false, false }, data.starLst.Select(s => (bool)s));
		Assert.Equal(1, (int)data.star);
		// Replayed, again hurt but in time: goals 1 and 3, which the profile read again at a relaunch keeps.
		Host.LoadScene("Game");
		Host.Step();
		WinHurt(0);
		DungeonDataManager.instance.readData();
		Assert.Equal(new[] { true, false, true }, data.starLst.Select(s => (bool)s));
		Assert.Equal(2, (int)data.star);
		Assert.Empty(Host.Exceptions);
	}

	// The fight begun, the hero left below half of his health at that time on the clock, and won.
	static void WinHurt(int time)
	{
		Begin();
		MyPlayer hero = ObjectManager.myPlayer;
		hero.m_data.setCurPro((int)GlobalDef.ProType.PRO_HP, hero.GetMaxHp() / 2 - 1);
		LevelFlowCtrl.instance.curTime = time;
		Assert.True(KillUntil("PVE/FinishWin"));
	}

	[Fact]
	public void ASkillOuthitsTheNormalAttackAndEachLevelAddsToIt()
	{
		EnterLevel(Stage1);
		MyPlayer hero = ObjectManager.myPlayer;
		Enemy target = Spawn(Soldier, Vector3.zero);
		SetPro(hero, GlobalDef.ProType.PRO_CRIT, 0);
		int normal = Attacks(hero, target)[GlobalDef.enHitType.HIT_TYPE_NONE].Max();
		foreach (SkillItem skill in hero.m_data.GetSkillManager().skills)
		{
			int[] hits = new int[2];
			for (int lv = 1; lv <= 2; lv++)
			{
				skill.level = lv;
				UnityEngine.Random.seed = 1;	// the same random bonus on both levels
				GlobalDef.enHitType type = GlobalDef.enHitType.HIT_TYPE_NONE;
				hits[lv - 1] = FightDamageFormula.Instance.SkillDamage(hero, target, skill.templateID, skill.data.m_effects[0], ref type);
			}
			Assert.True(hits[0] > normal, skill.templateID + ": " + hits[0] + " <= " + normal);
			Assert.True(hits[1] > hits[0]);
		}
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void PickedUpGoldStopsAtTheDungeonsCap()
	{
		EnterLevel(Stage1);	// max_drop1: 500 gold
		int gold = Gold;
		ObjectManager.myPlayer.GetDropItem((int)GlobalDef.enItemType.COIN, 0, 400);
		ObjectManager.myPlayer.GetDropItem((int)GlobalDef.enItemType.COIN, 0, 400);
		Assert.Equal(500, (int)LevelDataManager.instance.gold);
		Assert.Equal(gold, Gold);
	}

	[Fact]
	public void AnArenaFightIsFoughtAgainstTheOpponentAndWonWhenItsHeroFallsAndTheResultShowsTheRise()
	{
		ShopTests.LoggedIn();
		Servers.Account rival;
		lock (Scenes.accounts)
		{
			rival = Scenes.accounts.Create();
			VitServer.Hero_Data hero = PVPRankData._instance.getData(HeroManager.instance.getMainHero(), 1);
			rival.pvp = new VitServer.PVP_Data { guid = rival.uid, name = "Rival", rank = 1, fightPower = 999, hero = hero, generalHero = hero };
		}
		PVPRankData._instance.fightTimes = 5;
		FuncWindowControl.Show(GlobalDef.UIState.UI_PVP);
		Assert.True(TestGame.StepUntil(() => UIManager.instance.isActive("PVP_UI"), 300));
		Host.Step();
		int before = PVPRankData._instance.rank, row = PVPRankData._instance.pvpList.FindIndex(p => p.guid == rival.uid);
		UIManager.instance.transform.Find("PVP_UI").GetComponent<PVPUIManager>().grid.transform.GetChild(row).gameObject.SendMessage("OnClick");
		Assert.True(TestGame.StepUntil(() => Application.loadedLevelName == "Game" && LevelFlowCtrl.instance != null, 600));
		Host.Run(30);
		Player enemy = ObjectManager.enemyPlayer as Player;
		Assert.Same(PVPManager.instance.enemyPlayer, enemy.heroData);
		Assert.True(enemy.IsEnemyPlayer() && ObjectManager.enemyGeneral.IsEnmeyAttendant());
		// The opponent goes for my hero, and the fight goes on while both heroes stand.
		Assert.Same(ObjectManager.myPlayer, enemy.target);
		Assert.False(GameCtrl.instance.isOver);
		Kill(enemy);
		Assert.True(TestGame.StepUntil(() => Shown("PVP/FinishWin"), 120));
		Assert.True(PVPRankData._instance.isWin);
		// The win is reported: the server swaps the two ranks.
		Servers.Account me = Scenes.accounts.ByToken(UserData.instance.token);
		Assert.True(TestGame.StepUntil(() => me.pvp.rank == 1, 300));
		GameObject.Find(Ui + "PVP/FinishWin/Exit").SendMessage("OnClick");
		Assert.True(TestGame.StepUntil(() => Application.loadedLevelName == "DemoMainScene", 300));
		// Back in the main city the rank-up window opens, once, with the ranks before and after the fight.
		Assert.True(TestGame.StepUntil(() => UIManager.instance != null && UIManager.instance.isActive("PVP_UI_Level_UP"), 60));
		Assert.Equal(GlobalDef.UIState.UI_NOT_OPEN, UserData.instance.needShowWindow);
		PVPUILevelUP result = UIManager.instance.transform.Find("PVP_UI_Level_UP").GetComponent<PVPUILevelUP>();
		Assert.Equal(new[] { before.ToString(), "1" }, new[] { result.oldRankLabel.text, result.newRankLabel.text });
		Assert.True(result.upSign.activeSelf);
		Assert.Empty(Host.Exceptions);
	}

	// A plunder of a target of that level holding dungeon 360001 (its collection: 100 gold, 2 of material 510001,
	// 10 diamonds), started as the plunder screen's row does, up to the fight.
	static Servers.Account Plunder(int level)
	{
		ShopTests.LoggedIn();
		Servers.Account target;
		lock (Scenes.accounts)
		{
			target = Scenes.accounts.Create();
			VitServer.Hero_Data hero = PVPRankData._instance.getData(HeroManager.instance.getMainHero(), 1);
			hero.level = level;
			target.plunder = new VitServer.PlunderPlayerData { guid = target.uid, name = "Target", selfData = hero, generalData = hero };
			target.plunder.dungeonIdList.Add(new VitServer.DungeonData { id = 360001 });
		}
		HttpMsgHandler.SendPlunderStart(target.uid);
		Assert.True(TestGame.StepUntil(() => Application.loadedLevelName == "Game" && LevelFlowCtrl.instance != null, 600));
		Host.Run(30);
		Assert.Equal(GlobalDef.LevelType.Plunder, LevelData.levelType);
		Assert.True(ObjectManager.enemyPlayer.IsEnemyPlayer());
		return target;
	}

	[Fact]
	public void APlunderIsFoughtAgainstTheTargetAndLostWhenTheHeroFallsIsReported()
	{
		// The target's hero and general, level 30, strike my hero down.
		Servers.Account target = Plunder(30);
		Assert.True(TestGame.StepUntil(() => Shown("PVP/FinishLose"), 300));
		Assert.True(ObjectManager.myPlayer.IsDead());
		Assert.True(TestGame.StepUntil(() => target.plunderRecords.Count == 1, 300));
		Assert.Equal(0, target.plunderRecords[0].result);
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void AWonPlunderGivesATenthOfTheTargetsCollection()
	{
		Plunder(1);
		int gold = Gold;
		int diamond = UserData.instance.getMoney((int)GlobalDef.MoneyType.MONEY_DIAMOND);
		Kill(ObjectManager.enemyPlayer);
		Assert.True(TestGame.StepUntil(() => Shown("PVP/FinishWin"), 120));
		Assert.Equal(new[] { "10", "1" }, new[] { "Gold", "Diamond" }.Select(l => GameObject.Find(Ui + "PVP/FinishWin/" + l).GetComponent<UILabel>().text));
		Assert.Equal(gold + 10, Gold);
		Assert.Equal(diamond + 1, UserData.instance.getMoney((int)GlobalDef.MoneyType.MONEY_DIAMOND));
		Assert.Equal(new[] { 510001, 1 }, BagManager.instance.getMaterialBag().serializeArrData());
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void AfterTheFirstBattleIsWonTheNextLaunchGoesToTheMainCity()
	{
		TestGame.Fresh();
		Host.LoadScene("Menu");
		PlayerTaps player = new PlayerTaps();
		Assert.True(StartTests.PlayUntil(player, () => Application.loadedLevelName == "DemoMainScene"));
		Assert.Equal(LevelFlowCtrl.FIRST_BATTLE_ID, LevelData.curDungeonId);
		PlayerPrefs.Save();

		MonoInstancePool.ResetAllInstance();
		Host.Reset();
		Scenes.Register();
		Host.LoadScene("Menu");
		player = new PlayerTaps();
		bool battle = false;
		Assert.True(TestGame.StepUntil(() => { player.Play(); battle |= Application.loadedLevelName == "Game"; return Application.loadedLevelName == "DemoMainScene"; }, 3000));
		Assert.False(battle);
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void AStagesOpeningDialogueAndThenItsThreeGoalsComeBeforeItsFight()
	{
		EnterLevel(Stage1);	// gamebegin_dialog 1001
		Host.Run(30);
		DialogManager dialog = DialogManager.instance;
		Assert.True(dialog.pnlDialog.gameObject.activeInHierarchy);
		Assert.False(Shown("PVE/AchievementTip"));
		Assert.Equal(0, LevelFlowCtrl.instance.curStep);
		// Then the stage's three goals are listed, none of them met yet.
		Assert.True(TestGame.StepUntil(() => TapDialog() && Shown("PVE/AchievementTip/Begin"), 600));
		Host.Step();
		UILevelAchievem[] goals = GameObject.Find(Ui + "PVE/AchievementTip/Goals").GetComponentsInChildren<UILevelAchievem>();
		Assert.Equal(new[] { "Clear the stage", "Keep over half of your health", "Clear the stage in time" }, goals.Select(g => g.desc.text));
		Assert.DoesNotContain(goals, g => g.doneSign.activeSelf);
		Begin();
		Assert.False(dialog.gameObject.activeInHierarchy);
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void AStagePassedBeforeIsReplayedFromTheMapWithoutItsOpeningDialogueOrLosingTheProgress()
	{
		TestGame.Launch();
		int first = StaticDungeon.Instance().allID[0];
		DungeonDataManager.GetStaticData(first).star = 2;
		DungeonDataManager.instance.UnlockDungeon(first);
		int progress = DungeonDataManager.instance.lastDungeonID;
		Host.LoadScene("DemoMainScene");
		Assert.True(TestGame.StepUntil(() => UIDungeonMap3D.instance != null && UIDungeonMap3D.instance.m_root.GetComponentInChildren<Icon_Stage>().uiInfo != null, 300));
		// The stage's pop-up shows the stars it has earned and its Close takes it off the map.
		UIDungeonMap3D.instance.OnClickDungeon(first);
		Assert.True(TestGame.StepUntil(() => GameObject.Find("UI Root/DungeonInfo/Fight") != null, 60));
		UIDungeonInfo info = GameObject.Find("UI Root/DungeonInfo").GetComponent<UIDungeonInfo>();
		Assert.Equal(new[] { true, true, false }, info.starLst.Select(star => star.activeSelf));
		GameObject.Find("UI Root/DungeonInfo/Close").SendMessage("OnClick");
		Assert.False(info.gameObject.activeSelf);
		UIDungeonMap3D.instance.OnClickDungeon(first);
		Assert.True(TestGame.StepUntil(() => GameObject.Find("UI Root/DungeonInfo/Fight") != null, 60));
		GameObject.Find("UI Root/DungeonInfo/Fight").SendMessage("OnClick");
		Assert.True(TestGame.StepUntil(() => Shown("PVE/AchievementTip/Begin"), 600));
		Assert.False(DialogManager.instance.pnlDialog.gameObject.activeInHierarchy);
		Assert.Equal(progress, DungeonDataManager.instance.lastDungeonID);
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void TheMainCitysMapWorksAfterAnEndlessRun()
	{
		TestGame.Launch();
		Host.LoadScene("DemoMainScene");
		Assert.True(TestGame.StepUntil(() => UIDungeonMap3D.instance != null && UIDungeonMap3D.instance.m_root.GetComponentInChildren<Icon_Stage>().uiInfo != null, 300));
		LevelData.SetData(399001, 1);
		SceneCtrl.ToGame();
		Assert.True(TestGame.StepUntil(() => Application.loadedLevelName == "Game" && LevelFlowCtrl.instance != null, 600));
		Begin();
		UIBattleManager.instance.BtnExitForPausePanel();
		Assert.True(TestGame.StepUntil(() => Shown("PVE/EndLessFinish"), 60));
		UIBattleManager.instance.pnlPVE.BtnExit();
		Assert.True(TestGame.StepUntil(() => Application.loadedLevelName == "DemoMainScene" && UIDungeonMap3D.instance != null, 600));
		Host.Run(5);
		UIDungeonMap3D.instance.OnClickDungeon(StaticDungeon.Instance().allID[0]);
		Assert.True(TestGame.StepUntil(() => GameObject.Find("UI Root/DungeonInfo/Fight") != null, 60));
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void AnArcadeRunPlayedToItsTenthStageUploadsItsScore()
	{
		ShopTests.LoggedIn();
		ArcadeManager.instance.SetDataByIdx(1);
		LevelData.SetData(ArcadeCtrl.First_Level_ID, 1);
		SceneCtrl.ToGame();
		for (int stage = ArcadeCtrl.First_Level_ID; stage <= ArcadeCtrl.Last_Level_ID; stage++)
		{
			Assert.True(TestGame.StepUntil(() => Application.loadedLevelName == "Game" && LevelFlowCtrl.instance != null && LevelData.curDungeonId == stage, 600));
			Assert.True(KillUntil("Arcade/FinishWin"));
			if (stage < ArcadeCtrl.Last_Level_ID)
				((UIBattleArcadePanel)Object.FindObjectOfType(typeof(UIBattleArcadePanel))).BtnToNextLevel();
		}
		// The last stage's win panel shows its score and leads to the run's statistics, a row per stage.
		Assert.Equal(ArcadeCtrl.instance.curLevelScore.sumScore.ToString(), GameObject.Find(Ui + "Arcade/FinishWin/SumScore").GetComponent<UILabel>().text);
		Assert.False(Shown("Arcade/FinishWin/NextLevel"));
		GameObject.Find(Ui + "Arcade/FinishWin/ToStatistics").SendMessage("OnClick");
		Assert.False(Shown("Arcade/FinishWin"));
		Transform finished = GameObject.Find(Ui + "Arcade/Finished").transform;
		Assert.Equal(ArcadeCtrl.sumRecord.score.ToString(), TestGame.Text(finished, "SumScore"));
		UILabel[] scores = finished.Find("Grid").GetComponentsInChildren<UIArcadeScore>().Select(r => r.transform.Find("Score").GetComponent<UILabel>()).ToArray();
		Assert.Equal(ArcadeCtrl.listRecord.Select(r => "Score " + r.score), scores.Select(l => l.text));
		Servers.Account account = Scenes.accounts.ByToken(UserData.instance.token);
		Assert.True(TestGame.StepUntil(() => account.arcade != null, 300));
		Assert.Equal(ArcadeCtrl.sumRecord.score, account.arcade.score);
		Assert.Equal(10, account.arcade.dungeon);
		Assert.Empty(Host.Exceptions);
	}
}
