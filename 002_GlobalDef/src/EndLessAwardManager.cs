// Gold for the endless mode's steps, doubled while an endless activity says so.
public class EndLessAwardManager
{
	public const int GOLD_BY_STEP = 100;
	public const int MINIMUM_GOLD = 50;

	public static readonly EndLessAwardManager instance = new EndLessAwardManager();

	// The award of a cleared step grows with the step.
	public void GiveAward(int step)
	{
		AddGold(GOLD_BY_STEP * step);
	}

	// The award for reaching the run's first step.
	public void GiveMinimumAward(int curStep)
	{
		AddGold(MINIMUM_GOLD * curStep);
	}

	void AddGold(int gold)
	{
		gold *= ActivityDataManager.getInstance().checkEndlessDoubleActivity();
		UserData.instance.addMoney((int)GlobalDef.MoneyType.MONEY_GOLD, gold, UDStatistics.DataKey.GoldByEndless);
	}
}
