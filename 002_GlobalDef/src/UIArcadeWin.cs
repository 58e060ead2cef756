/*
 * Result panel shown after an arcade level is won. ShowPanel activates itself and reads the
 * ArcadeScore already computed for the level from ArcadeCtrl. It pairs each score with the raw
 * stat behind it, read at that moment from LevelFlowCtrl, the player object and ComboCtrl. The
 * time, HP and hit rows get a rank sprite through SetMain. The revive, rage, grab and start rows
 * get text only, through SetAttach.
 */
using System;
using UnityEngine;

public class UIArcadeWin : UIBattleFinishPanel
{
	[SerializeField]
	private UILabel labSumScore;
	[SerializeField]
	private UISprite sprSumScoreLevel;

	[SerializeField]
	private UILabel labCurDungeonNum;
	//time
	[SerializeField]
	private UIArcadeScore scoTime;
	//hit
	[SerializeField]
	private UIArcadeScore scoHit;
	//hp
	[SerializeField]
	private UIArcadeScore scoHP;
	//start
	[SerializeField]
	private UIArcadeScore scoStart;
	//rage
	[SerializeField]
	private UIArcadeScore scoRage;

	//grab
	[SerializeField]
	private UIArcadeScore scoGrab;

	//revive
	[SerializeField]
	private UIArcadeScore scoRevive;
	
	[SerializeField]
	private GameObject goNextLevel;

	[SerializeField]
	private GameObject goToStatistics;
	
	public override void ShowPanel()
	{
		SafeGameObject.SetActiveSafe(this.gameObject, true);

		ArcadeScore data = ArcadeCtrl.instance.curLevelScore;

		if(scoTime)
		{
			float usedTime = LevelFlowCtrl.instance.curTime;
			System.TimeSpan ts = new System.TimeSpan(0, 0, Mathf.CeilToInt(usedTime));
			// The elapsed seconds are rounded up into a TimeSpan, and its hh:mm:ss text is cut to
			// mm:ss. For example, 75.2 s becomes 76 s, then "00:01:16", shown as "01:16".
			scoTime.SetMain(ts.ToString().Substring(3), data.timeScore.ToString(), data.timeLevel);


		}

		if(scoHP)
		{
			float hpPercent = ObjectManager.myPlayer.GetHpPercent();
			
			hpPercent = hpPercent * 100;
			hpPercent = KMTools.RoundToDecimal(hpPercent, 0);
			// The fraction is multiplied by 100 and rounded with 0 decimals before the percent
			// sign is appended.
			scoHP.SetMain(hpPercent + "%", data.hpScore.ToString(), data.hpLevel);
		}

		//hit
		if(scoHit)
		{
			int hitcount = ObjectManager.myPlayer.hitBackCount;

			scoHit.SetMain(hitcount.ToString(), data.hitBackScore.ToString(), data.hitBackLevel);

		}

		//revive score
		if(scoRevive)
		{
			int revivenum = (int)ArcadeCtrl.revivecountByCurLevel;
			// These rows show a per-unit multiplier next to the count; two revives read "-1000x2".
			scoRevive.SetAttach(-1000 + "x" + revivenum, data.reviveScore.ToString());
		}

		//rage score
		if(scoRage)
		{
			int ragecount = ComboCtrl.instance.rageCount;
			scoRage.SetAttach(200 + "x" + ragecount, data.rageScore.ToString());
		}

		//slide enemy
		if(scoGrab)
		{
			int grabNum = ObjectManager.myPlayer.sliderKillEnemyCount;

			scoGrab.SetAttach(100 + "x" + grabNum, data.sliderKillScore.ToString());
		}

		//start score
		if(scoStart)
		{
			// The start row has no separate stat, so its score fills both labels.
			scoStart.SetAttach(data.startScore.ToString(), data.startScore.ToString());
		}


		if(labSumScore)
		{
			labSumScore.text = data.sumScore.ToString();
		}

		if(sprSumScoreLevel)
		{
			sprSumScoreLevel.spriteName = UIArcadeScore.GetSprNameByScoreLevel(data.sumLevel, false);
			sprSumScoreLevel.MakePixelPerfect();
		}

		if(labCurDungeonNum)
		{
			labCurDungeonNum.text = string.Empty + ArcadeCtrl.GetLevelIndex();
		}

		// For dungeon 360310 the statistics button is shown in place of the next-level button.
		bool isZeroLevel = LevelData.curDungeonId == 360310; 

		SafeGameObject.SetActiveSafe(goNextLevel, !isZeroLevel);

		SafeGameObject.SetActiveSafe(goToStatistics, isZeroLevel);
	}
}
