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
	const string Ui = "UI Root/Camera/UIBattleManager/";

	// The Game scene of that dungeon, entered as the game does after the loading screen.
	static void EnterLevel(int dungeonId)
	{
		TestGame.Launch();
		LevelData.SetData(dungeonId, 1);
		Host.LoadScene("Game");
		Host.Step();
	}

	// The player starts the fight from the level's goals.
	static void Begin()
	{
		GameObject.Find(Ui + "PVE/AchievementTip/Begin").SendMessage("OnClick");
		Assert.True(TestGame.StepUntil(() => LevelFlowCtrl.instance.curStep == 1, 60));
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
		EnterLevel(DungeonDataManager.instance.lastDungeonID);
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
		EnterLevel(DungeonDataManager.instance.lastDungeonID);	// waves 310001:3|310001:4, castle 320001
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
		Assert.Equal(80, (int)EndLessCtrl.instance.score);	// the boss fell with the hero above 80% HP
		// Leaving an endless run is its end.
		UIBattleManager.instance.BtnExitForPausePanel();
		Assert.True(TestGame.StepUntil(() => GameObject.Find(Ui + "PVE/EndLessFinish") != null, 60));
		int score = 4 * 3 + 1 * 10 + 2 * 100 + 80;
		Assert.Equal(score.ToString(), GameObject.Find(Ui + "PVE/EndLessFinish/Score").GetComponent<UILabel>().text);
		Assert.Equal(score, EndLessManager.instance.highScore);
		// Reaching the first step gives 50 gold, clearing it 100.
		Assert.Equal(gold + 150, UserData.instance.getMoney((int)GlobalDef.MoneyType.MONEY_GOLD));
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
		// Never hit back: 1600 + 4000 for the hits, an S; quick: over 5000 for the time, an S; full HP (1000 of the table's 1000): 4000, an A.
		Assert.Equal(5600, score.hitBackScore);
		Assert.Equal(ArcadeScore.Level.S, score.timeLevel);
		Assert.Equal(4000, score.hpScore);
		Assert.Equal(ArcadeScore.Level.S, score.sumLevel);
		Assert.Equal(1000 + score.timeScore + 4000 + 5600, score.sumScore);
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
		Assert.True(TestGame.StepUntil(() => GameObject.Find(Ui + "PVE/AchievementTip/Begin") != null, 300));
		GameObject.Find(Ui + "AutoFight").SendMessage("OnClick");
		GameObject.Find(Ui + "PVE/AchievementTip/Begin").SendMessage("OnClick");
		Assert.Equal(enStat.STAT_CONTROL_AI, ObjectManager.myPlayer.GetCurControlState());

		// The hero fights by itself; the player only taps through the closing dialog.
		bool won = TestGame.StepUntil(() =>
		{
			DialogManager dialog = Object.FindObjectOfType(typeof(DialogManager)) as DialogManager;
			if (dialog != null && Time.frameCount % 10 == 0)
				dialog.pnlDialog.gameObject.SendMessage("OnClick");
			return GameObject.Find(Ui + "PVE/FinishWin") != null;
		}, 3000);
		Assert.True(won);
		Assert.True(GameCtrl.instance.isWin);
		Assert.Equal(7, EnemyCtrl.instance.enemyKills);
		DungeonData data = DungeonDataManager.GetStaticData(first);
		Assert.Equal(1, (int)data.star);
		Assert.True(DungeonDataManager.GetStaticData(data.linkeddg).unlock);
		Assert.Equal(data.linkeddg, DungeonDataManager.instance.lastDungeonID);
		Assert.Equal(gold + DungeonDataManager.GetFirstPassAward(first).gold, UserData.instance.getMoney((int)GlobalDef.MoneyType.MONEY_GOLD));
		Assert.Empty(Host.Exceptions);
	}
}
