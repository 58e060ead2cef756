/*
 * Tracks arcade-mode scoring across the consecutive dungeons 360301 to 360310, keeping the run's
 * state in static fields so it carries from one level to the next. Init runs for each level. It
 * resets the totals when a run starts, builds an ArcadeScore for the current dungeon, and
 * registers ClacScore and a StatisticsScore call with GameCtrl. ClacScore scores the level from
 * player stats and appends a Record. StatisticsScore sums every Record, grades the total and
 * passes it to ArcadeManager.
 */
using UnityEngine;
using System.Collections.Generic;

public class ArcadeCtrl : MonoBehaviour
{
    public const int First_Level_ID = 360301;
    public const int Last_Level_ID = 360310;
    public const int Sum_LevelData_id = 369999;
    public ArcadeScore curLevelScore;

    public struct Record
    {
        public int score;
        public ArcadeScore.Level level;
        public Record(int s, ArcadeScore.Level l)
        {
            score = s;
            level = l;
        }
    }
    public static List<Record> listRecord = new List<Record>();
    public static Record sumRecord;

    /// <summary>
    /// Holds the dungeon last initialised, so re-entering the same dungeon keeps its per-level
    /// revive count.
    /// </summary>
    static int preDundeonID = default(int);
	public static ArcadeCtrl instance;

    public static CodeStage.AntiCheat.ObscuredTypes.ObscuredInt reviveCount { get; private set; }

    public static CodeStage.AntiCheat.ObscuredTypes.ObscuredInt revivecountByCurLevel { get; private set; }

    void Awake()
    {
		instance = this;
    }
	void Start ()
    {
	}

    public void Init()
    {
        //连续闯关，不重置随机关联的计算
        if (preDundeonID != LevelData.curDungeonId)
        {
            revivecountByCurLevel = 0;
            preDundeonID = LevelData.curDungeonId;
        }

        // Arriving from the "Game" scene counts as continuing a run, so the first-level reset
        // below is skipped.
        bool isConitueBattle = UserData.instance.previousSceneName == "Game";

        if (LevelData.curDungeonId == First_Level_ID && !isConitueBattle)
        {
            sumRecord=  new Record( 0, ArcadeScore.Level.D);
            reviveCount = 0;
            revivecountByCurLevel = 0;
            listRecord.Clear();
        }

        curLevelScore = new ArcadeScore(LevelData.curDungeonId);
        GameCtrl.instance.ListenGameState(null, ClacScore , () => { StatisticsScore(); });
    }

    public void ClacScore()
    {
        float timeUse = LevelFlowCtrl.instance.curTime;
        float hpRemain = ObjectManager.myPlayer.m_data.getCurPro(2);
        int hitsCount = ObjectManager.myPlayer.hitBackCount;
        int comboCount = ComboCtrl.instance.rageCount;
        int slideKillCount = ObjectManager.myPlayer.sliderKillEnemyCount;
        curLevelScore.CalcScore(timeUse, hpRemain, hitsCount, revivecountByCurLevel, comboCount, slideKillCount);
        listRecord.Add(new Record(curLevelScore.sumScore, curLevelScore.sumLevel));

        // The per-level revives are folded into the run total once the level is scored.
        reviveCount += revivecountByCurLevel;
        if (LevelData.curDungeonId == Last_Level_ID)
        {
            // 10 is the index of Last_Level_ID, since 360310 - 360300 = 10.
            StatisticsScore(10);
        }
    }
    public void StatisticsScore(int curLevel = -1)
    {
        bool ssOrSS = true;
        foreach(Record record in listRecord)
        {
            sumRecord.score += record.score;
            // The grade is forced to SS only when every record is S or SS. An empty list also
            // leaves ssOrSS true.
            if(ssOrSS && record.level != ArcadeScore.Level.S && record.level != ArcadeScore.Level.SS)
            {
                ssOrSS = false;
            }
        }
        if (ssOrSS == false)
        {
            // Otherwise the grade comes from the ArcadeScore built for Sum_LevelData_id, applied
            // to the summed score.
            ArcadeScore sumLevelData = new ArcadeScore(Sum_LevelData_id);
            sumRecord.level  = sumLevelData.CalcAllSum(sumRecord.score);
        }
        else
            sumRecord.level = ArcadeScore.Level.SS;

        if (LevelData.curDungeonId == First_Level_ID)
            return;
        //获取当前的关卡Index Last_Level_ID所对应
        if (curLevel == -1)
        {
            reviveCount += revivecountByCurLevel;
            curLevel = GetLevelIndex() - 1;
            sumRecord.level = ArcadeScore.Level.None;
        }
       ArcadeManager.instance.UpdateData(sumRecord.score, reviveCount, curLevel, sumRecord.level);
    }
    public static int GetLevelIndex()
    {
      // For example, 360301 maps to 1 and 360310 maps to 10.
      return (-360300 + LevelData.curDungeonId) ;
    }

    public static void Revive()
    {
        ArcadeCtrl.revivecountByCurLevel++;
    }
}
