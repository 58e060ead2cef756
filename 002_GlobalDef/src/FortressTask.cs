// One expedition (fortress) task: the heroes sent, the requirements they should meet and the odds of success.
using System.Collections.Generic;

public class FortressTask
{
	public const int MAX_HERO_COUNT = 3;
	public const int LIMIT_COUNT = 4;	// camp, hero type, sex, trait; 0 = no requirement

	public int id;
	public string description = string.Empty;
	public int limitHeroCount = 1;
	public int limitLevel = 1;
	public List<int> limitSkillIds = new List<int>(new int[LIMIT_COUNT]);
	// Whether the sent heroes meet a requirement, in the order of the non-zero requirements (as the detail panel shows them).
	public List<int> limitSkillFits = new List<int>(new int[LIMIT_COUNT]);
	public List<int> activeHeroIds = new List<int>(new int[] { -1, -1, -1 });
	public int passPercent;
	public FortressTaskStatus currentStatus = FortressTaskStatus.New;
	public long startTime;
	public int duration;
	public int rewardGold;

	public int HeroCount()
	{
		int n = 0;
		for (int i = 0; i < activeHeroIds.Count; i++)
		{
			if (activeHeroIds[i] != -1)
			{
				n++;
			}
		}
		return n;
	}

	// Takes back the heroes picked for a task not started yet; force also frees the heroes of a running task.
	public void ResetHero(bool force)
	{
		if (currentStatus == FortressTaskStatus.InProgress && !force)
		{
			return;
		}
		for (int i = 0; i < activeHeroIds.Count; i++)
		{
			HeroData hero = activeHeroIds[i] == -1 ? null : HeroManager.instance.getHeroByGuid(activeHeroIds[i]);
			if (hero != null)
			{
				hero.isExpedition = false;
			}
			activeHeroIds[i] = -1;
		}
		Refresh();
	}

	// Heroes at the level limit give 60% between them, met requirements the other 40%.
	public void Refresh()
	{
		int count = 0;
		int fitCount = 0;
		int pos = 0;
		for (int i = 0; i < LIMIT_COUNT; i++)
		{
			limitSkillFits[i] = 0;
		}
		for (int i = 0; i < LIMIT_COUNT; i++)
		{
			if (limitSkillIds[i] == 0)
			{
				continue;
			}
			for (int j = 0; j < activeHeroIds.Count; j++)
			{
				HeroData hero = activeHeroIds[j] == -1 ? null : HeroManager.instance.getHeroByGuid(activeHeroIds[j]);
				if (hero != null && Fits(hero, i, limitSkillIds[i]))
				{
					limitSkillFits[pos] = 1;
					fitCount++;
					break;
				}
			}
			pos++;
		}
		for (int j = 0; j < activeHeroIds.Count; j++)
		{
			HeroData hero = activeHeroIds[j] == -1 ? null : HeroManager.instance.getHeroByGuid(activeHeroIds[j]);
			if (hero != null && hero.level >= limitLevel)
			{
				count++;
			}
		}
		passPercent = 0;
		if (count > 0)
		{
			passPercent = 60 * count / limitHeroCount + (pos == 0 ? 40 : 40 * fitCount / pos);
		}
	}

	static bool Fits(HeroData hero, int kind, int value)
	{
		switch (kind)
		{
		case 0:
			return (int)hero.camp == value;
		case 1:
			return hero.heroType + 1 == value;
		case 2:
			return hero.sex == value;
		}
		return false;
	}
}
