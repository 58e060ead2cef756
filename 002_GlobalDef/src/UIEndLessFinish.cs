/*
 * End screen for endless mode. ShowPanel checks the bag, shows the gifts and computes the run
 * score. It then flags a new high score, hands the stats to EndLessManager, and records daily-task
 * and statistics counters.
 */
using UnityEngine;

public class UIEndLessFinish : UIBattleFinishPanel
{
	[SerializeField]
	public UILabel labScore;

	[SerializeField]
	public GameObject goHighScore;

	public override void ShowPanel()
	{
		SafeGameObject.SetActiveSafe(this.gameObject, true);

		UIBattleFinishPanel.giftManager.CheckBagWithEndLess();

		ShowGift();

		int killEnemys = (int)EnemyCtrl.instance.enemyKills;
		int killBoss = (int)EnemyCtrl.instance.bossKills;
		float time = LevelFlowCtrl.instance.curTime;
		int endStep = (int)LevelFlowCtrl.instance.curStep;

		// The score is kills x3 + bosses x10 + steps x100 + bonus. For example, 20 kills, 2
		// bosses, step 5 and a bonus of 150 give 60+20+500+150 = 730.
		int allScore = killEnemys * 3
						 + killBoss * 10
						 + endStep * 100
                         + (int)EndLessCtrl.instance.score;

		labScore.text = allScore.ToString();

		//check highscore
		if(goHighScore)
		{
			// The stored high score is read before SetStatisticsData receives the new score; a tie
			// does not show the badge.
			if(EndLessManager.instance.highScore < allScore)
			{
				SafeGameObject.SetActiveSafe(goHighScore, true);
			}
			else
			{
				SafeGameObject.SetActiveSafe(goHighScore, false);
			}
		}

		EndLessManager.instance.SetStatisticsData(killEnemys, killBoss, time, allScore, 
		                                          (int)EndLessCtrl.instance.curStep);

		//do daily task
		DailyTaskDataManager.instance.DoDailyTask(2, 1);

		//datastatistics
		DataStatistics.instance.AddRecord("endlessTimes",1);
		DataStatistics.instance.SetRecord("endlessLevel", (int)EndLessManager.instance.highStep);
		//save data
		DataStatistics.instance.SaveLocalData();

		DailyTaskDataManager.instance.RecordGeneralSkillInOneGame();

	}

	/// <summary>
	/// Entry point for a sweep from the menu: it shows gifts only, with no score or statistics.
	/// </summary>
	public void ShowPanelByMenuScene()
	{
		SafeGameObject.SetActiveSafe(this.gameObject, true);
		UIBattleFinishPanel.giftManager.CheckBagWithEndLess();
		ShowGift();
	}


	/// <summary>
	/// The timing values are set before the base method builds the item tweens.
	/// </summary>
	protected override void AddTweenToItem()
	{
		startDelay = 0.95f;
		twnTime = 0.24f;
		base.AddTweenToItem();
	}
	
	public void BtnAgain()
	{
		UIEndLessCtrl.self.EnterSweep();
	}
	
	public void BtnBack()
	{
		Destroy(this.gameObject);
	}
}
