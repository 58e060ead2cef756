/*
 * Computes an end-of-level arcade score and letter grades from one row of the StaticArcade_score
 * table. CalcScore turns time used, remaining HP and hit-back count into three sub-scores and
 * grades each against its S/A/B/C thresholds. It then adds flat revive, rage and grab amounts and
 * grades the total. The results stay readable through the public properties until the next call.
 * CalcAllSum regrades a total supplied by the caller against the same summed thresholds.
 */
using UnityEngine;

public class ArcadeScore
{
	/// <summary>
	/// Penalty per revive: two revives give a reviveScore of -2000.
	/// </summary>
	public const int ReviveScore = -1000;
	public const int RageScore=200;
	public const int GrabScore=100;

    public enum Level
    {
        None,
        SS,
        S,
        A,
        B,
        C,
        D,
    }
    /// <summary>
    /// Row key for every table lookup. Each property below rereads its column through getInt on
    /// every access, and nothing is cached here.
    /// </summary>
    int templeteId;
    public ArcadeScore(int id)
    {
        templeteId = id;
    }
    StaticArcade_score datas { get { return StaticArcade_score.Instance(); } }
    public int startScore
    {
        get
        {
            return datas.getInt(templeteId,"Score");
        }
    }
    /// <summary>
    /// 时间基准值
    /// </summary>
    int timeParam
    {
        get
        {
            return datas.getInt(templeteId, "Time");
        }
    }
    int timeParam2
    {
        get
        {
            return datas.getInt(templeteId, "Time_parameter");
        }
    }
    int tS
    {
        get
        {
            return datas.getInt(templeteId, "TS");
        }
    }
    int tA
    {
        get
        {
            return datas.getInt(templeteId, "TA");
        }
    }
    int tB
    {
        get
        {
            return datas.getInt(templeteId, "TB");
        }
    }
    int tC
    {
        get
        {
            return datas.getInt(templeteId, "TC");
        }
    }
    int hpParam
    {
        get
        {
            return datas.getInt(templeteId, "HP");
        }
    }
    int hpS
    {
        get
        {
            return datas.getInt(templeteId, "HPS");
        }
    }
    int hpA
    {
        get
        {
            return datas.getInt(templeteId, "HPA");
        }
    }
    int hpB
    {
        get
        {
            return datas.getInt(templeteId, "HPB");
        }
    }
    int hpC
    {
        get
        {
            return datas.getInt(templeteId, "HPC");
        }
    }
    int hitBackParam
    {
        get
        {
            return datas.getInt(templeteId, "Down");
        }
    }
    int dS
    {
        get
        {
            return datas.getInt(templeteId, "DS");
        }
    }
    int dA
    {
        get
        {
            return datas.getInt(templeteId, "DA");
        }
    }
    int dB
    {
        get
        {
            return datas.getInt(templeteId, "DB");
        }
    }
    int dC
    {
        get
        {
            return datas.getInt(templeteId, "DC");
        }
    }
    /// <summary>
    /// The overall grade thresholds are the per-category thresholds plus startScore. Revive, rage
    /// and grab amounts are not part of them, so those amounts alone can move a total across a
    /// grade.
    /// </summary>
    int sumS { get{return tS + hpS + dS + startScore;} }
    int sumA{ get{return tA + hpA + dA + startScore;} }
    int sumB{ get{return tB + hpB + dB + startScore;} }
    int sumC{ get{return tC + hpC + dC + startScore;} }

    public int timeScore { get; private set; }
    public Level timeLevel { get; private set; }
    public int hpScore { get; private set; }
    public Level hpLevel { get; private set; }
    public int hitBackScore { get; private set; }
    public Level hitBackLevel { get; private set; }
    public int reviveScore{get; private set;}
	public int rageScore{get;private set;}
	public int sliderKillScore{get;private set;}
    public int sumScore { get; private set; }
    public Level sumLevel { get; private set; }

    /// <summary>
    /// Overwrites every result property. Each chain checks from best to worst, so a value gets the
    /// highest grade whose threshold it reaches, and D when it is below C.
    /// </summary>
    public int CalcScore(float useTime,float hasHp,int hitBackCount,int reviveCount,int rageCount,int sliderCount)
    {
        // Faster clears score higher. With useTime 60, timeParam 120 and timeParam2 2000 the
        // result is (1.5 - 0.5) * 2000 + 4000 = 6000. The float result is truncated to int, and
        // negatives are clamped to 0 on the next line.
        timeScore = ( int ) ((1.5f - ( useTime / timeParam)) * timeParam2) + 4000;
        this.timeScore = Mathf.Max( 0, this.timeScore);
        if (timeScore >= tS)
        {
            timeLevel = Level.S;
        }
        else if(timeScore >= tA)
        {
            timeLevel = Level.A;
        }
        else if(timeScore >=tB)
        {
            timeLevel= Level.B;
        }
        else if(timeScore >= tC)
        {
            timeLevel = Level.C;
        }
        else
        {
            timeLevel = Level.D;
        }
        // Scales linearly and is not clamped. For example, hasHp 0.5 with hpParam 1 gives 2000.
        hpScore =(int) ((float)(4000f * hasHp )/ (float)hpParam);
        if (hpScore >= hpS)
        {
            hpLevel = Level.S;
        }
        else if (hpScore >= hpA)
        {
            hpLevel = Level.A;
        }
        else if (hpScore >= hpB)
        {
            hpLevel = Level.B;
        }
        else if (hpScore >= hpC)
        {
            hpLevel = Level.C;
        }
        else
        {
            hpLevel = Level.D;
        }
        // Integer math, multiply before divide. With hitBackParam 10 and 3 hit-backs the result is
        // 1600 + 28000 / 10 = 4400. More hit-backs than hitBackParam give a negative value, which
        // is clamped to 0 next.
        hitBackScore = 1600 + 4000 * (hitBackParam - hitBackCount) / hitBackParam;
        this.hitBackScore = Mathf.Max( 0, this.hitBackScore);
        if (hitBackScore >= dS)
        {
            hitBackLevel = Level.S;
        }
        else if (hitBackScore >= dA)
        {
            hitBackLevel = Level.A;
        }
        else if (hitBackScore >= dB)
        {
            hitBackLevel = Level.B;
        }
        else if (hitBackScore >= dC)
        {
            hitBackLevel = Level.C;
        }
        else
        {
            hitBackLevel = Level.D;
        }
        reviveScore = ReviveScore * reviveCount;
		rageScore = rageCount * RageScore;
		sliderKillScore = sliderCount * GrabScore;
        sumScore = startScore + timeScore + hpScore + hitBackScore + reviveScore + rageScore+sliderKillScore;
        // SS is given only when all three category grades are S, whatever the total. Otherwise the
        // total is graded and can still reach S.
        if (   hitBackLevel == Level.S
            && hpLevel == Level.S
            && timeLevel == Level.S)
        {
            sumLevel = Level.SS;
        }
        else if (sumScore >= sumS)
        {
            sumLevel = Level.S;
        }
        else if (sumScore >= sumA)
        {
            sumLevel = Level.A;
        }
        else if (sumScore >= sumB)
        {
            sumLevel = Level.B;
        }
        else if (sumScore >= sumC)
        {
            sumLevel = Level.C;
        }
        else
        {
            sumLevel = Level.D;
        }

        return sumScore;
    }
    /// <summary>
    /// Sets sumLevel from the given total alone. It never returns SS, because SS needs the
    /// per-category grades from CalcScore.
    /// </summary>
    public Level CalcAllSum(int sum)
    {
        if (sum >= sumS)
        {
            sumLevel = Level.S;
        }
        else if (sum >= sumA)
        {
            sumLevel = Level.A;
        }
        else if (sum >= sumB)
        {
            sumLevel = Level.B;
        }
        else if (sum >= sumC)
        {
            sumLevel = Level.C;
        }
        else
        {
            sumLevel = Level.D;
        }
        return sumLevel;
    } 
}
