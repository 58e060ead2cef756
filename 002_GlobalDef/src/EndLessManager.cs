// The endless mode's record and daily tries: high score and step, kills and time, and the tries left today.
using UnityEngine;

public class EndLessManager
{
	/// <summary>
	/// Tries per day before the VIP bonus; with vipLevel 5, maxCount is 3 + 5 / 2 = 5.
	/// </summary>
	public const int BASE_COUNT = 3;
	/// <summary>
	/// IsMaxCount reports true from this VIP level up; at 8 that is 3 + 8 / 2 = 7 tries.
	/// </summary>
	public const int MAX_VIP_LEVEL = 8;

	public static readonly EndLessManager instance = new EndLessManager();
	// Steps already passed before this run's first step (a sweep starts the count further on).
	public static int stepByLevel = 0;

	public int highScore;
	public int highStep;
	public int monsterKills;
	public int bossKills;
	public float costTime;
	/// <summary>
	/// Tries left today: EnterEndLess takes one, and Reset and ResetCount refill it to maxCount.
	/// </summary>
	public int count;
	/// <summary>
	/// The date string of the last Reset; Init compares it with today to start a new day.
	/// </summary>
	public string day = string.Empty;
	/// <summary>
	/// SetStatisticsData sets this once per day, from the first run's stepByLevel + 1; Reset puts
	/// it back to 0.
	/// </summary>
	public int beginStepForDay;
	public int endStepForDay;

	// Each VIP level pair adds a try.
	public int maxCount
	{
		get { return BASE_COUNT + (int)UserData.instance.vipLevel / 2; }
	}

	// The step a sweep reaches: half the best step.
	public int beginStep
	{
		// With highStep 7 this is 3; with highStep 0 or 1 it stays 1, so a sweep awards nothing.
		get { return Mathf.Max(1, highStep / 2); }
	}

	public void Init()
	{
		if (day != GlobalFunc.getTodayTimeStr())
		{
			Reset();
		}
	}

	public bool IsFirst()
	{
		return highStep <= 0;
	}

	public bool IsMaxCount()
	{
		return (int)UserData.instance.vipLevel >= MAX_VIP_LEVEL;
	}

	public void EnterEndLess()
	{
		// The try is spent and saved as soon as the run is entered, and the sweep offset from an
		// earlier run is cleared.
		count--;
		stepByLevel = 0;
		saveData();
	}

	// Clears the steps below beginStep at once, with their awards.
	public static void EnterSweep()
	{
		// With highStep 10, beginStep is 5, so steps 1 to 4 pay 100 + 200 + 300 + 400 = 1000 gold,
		// before any endless double.
		stepByLevel = instance.beginStep - 1;
		for (int step = 1; step <= stepByLevel; step++)
		{
			EndLessAwardManager.instance.GiveAward(step);
		}
	}

	public void SetStatisticsData(int killEnemys, int killBoss, float time, int allScore, int endStep)
	{
		monsterKills += killEnemys;
		bossKills += killBoss;
		costTime += time;
		if (allScore > highScore)
		{
			highScore = allScore;
		}
		if (endStep > highStep)
		{
			highStep = endStep;
		}
		// Only the day's first finished run records where it started, because the field is
		// non-zero after that.
		if (beginStepForDay <= 0)
		{
			beginStepForDay = stepByLevel + 1;
		}
		endStepForDay = Mathf.Max(endStepForDay, endStep);
		saveData();
	}

	public void Reset()
	{
		count = maxCount;
		beginStepForDay = 0;
		endStepForDay = 0;
		day = GlobalFunc.getTodayTimeStr();
		saveData();
	}

	public void ResetCount()
	{
		count = maxCount;
		saveData();
	}

	public void readData()
	{
		highScore = PlayerPrefsX.GetInt(Key(GlobalDef.UserPro.PRO_ENDLESS_HIGHSCORE));
		highStep = PlayerPrefsX.GetInt(Key(GlobalDef.UserPro.PRO_ENDLESS_STEP));
		monsterKills = PlayerPrefsX.GetInt(Key(GlobalDef.UserPro.PRO_ENDLESS_MONSTERKILLS));
		bossKills = PlayerPrefsX.GetInt(Key(GlobalDef.UserPro.PRO_ENDLESS_BOSSKILLS));
		costTime = PlayerPrefsX.GetFloat(Key(GlobalDef.UserPro.PRO_ENDLESS_COSTTIME));
		day = PlayerPrefsX.GetString(Key(GlobalDef.UserPro.PRO_ENDLESS_DAY), string.Empty);
		// A player with no saved try count starts with the full maxCount rather than 0.
		if (PlayerPrefsX.hasKey(Key(GlobalDef.UserPro.PRO_ENDLESS_COUNT)))
		{
			count = PlayerPrefsX.GetInt(Key(GlobalDef.UserPro.PRO_ENDLESS_COUNT));
		}
		else
		{
			count = maxCount;
		}
	}

	public void saveData()
	{
		PlayerPrefsX.SetInt(Key(GlobalDef.UserPro.PRO_ENDLESS_HIGHSCORE), highScore);
		PlayerPrefsX.SetInt(Key(GlobalDef.UserPro.PRO_ENDLESS_STEP), highStep);
		PlayerPrefsX.SetInt(Key(GlobalDef.UserPro.PRO_ENDLESS_MONSTERKILLS), monsterKills);
		PlayerPrefsX.SetInt(Key(GlobalDef.UserPro.PRO_ENDLESS_BOSSKILLS), bossKills);
		PlayerPrefsX.SetFloat(Key(GlobalDef.UserPro.PRO_ENDLESS_COSTTIME), costTime);
		PlayerPrefsX.SetInt(Key(GlobalDef.UserPro.PRO_ENDLESS_COUNT), count);
		PlayerPrefsX.SetString(Key(GlobalDef.UserPro.PRO_ENDLESS_DAY), day);
		GlobalFunc.SaveData();
	}

	/// <summary>
	/// Turns the property enum into its PlayerPrefs key through the UserProName table.
	/// </summary>
	static string Key(GlobalDef.UserPro pro)
	{
		return UserDataDef.UserProName[(int)pro];
	}
}
