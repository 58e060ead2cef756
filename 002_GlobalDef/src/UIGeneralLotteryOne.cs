/*
 * Draws all labels on each enable, then refreshes only the free-draw part once a second from
 * Update. A click is passed to whatever callback is set in onClick and does nothing if none is
 * set.
 */
using UnityEngine;

// Single normal draw button: shows the free draw (or its cooldown), cards, gold cost and today's remaining draws.
public class UIGeneralLotteryOne : MonoBehaviour
{
	public UILabel cost;
	public UILabel freeTime;
	public GameObject freeSign;
	public UILabel cardCount;
	public UILabel dailyCount;
	public EventDelegate.Callback onClick;

	private float tick = 0f;

	void OnEnable()
	{
		UpdateUI();
	}

	void Update()
	{
		// The cooldown label counts down once a second.
		tick += Time.deltaTime;
		if (tick >= 1f)
		{
			tick = 0f;
			UpdateFree();
		}
	}

	public void OnClickBtn()
	{
		if (onClick != null)
		{
			onClick();
		}
	}

	public void UpdateUI()
	{
		UserData data = UserData.instance;
		if (cost)
		{
			cost.text = StaticGlobal_parameter.Instance().getInt(850004, "parameter").ToString();
		}
		if (cardCount)
		{
			cardCount.text = ((int)data.lotteryNormalCard).ToString();
		}
		if (dailyCount)
		{
			int limit = StaticGlobal_parameter.Instance().getInt(850135, "parameter");
			// Remaining draws are the limit minus today's count: a limit of 10 with 3 used shows 7
			// and 10 through the localized format.
			dailyCount.text = string.Format(TextDataManager.GetText("UI_TEXT_DAILY_BUY_LIMIT"), limit - data.lotteryNormalDailyCount, limit);
		}
		UpdateFree();
	}

	void UpdateFree()
	{
		UserData data = UserData.instance;
		bool bFree = data.CheckGeneralLotteryCanFree();
		SafeGameObject.SetActiveSafe(freeSign, bFree);
		if (freeTime)
		{
			long left = 0;
			// The cooldown shows only while a draw is not yet free but free draws are still left;
			// otherwise left stays 0 and the label hides.
			if (!bFree && data.CheckGeneralLotteryFreeCount())
			{
				// A 600 s wait with 450 s passed since the last free draw leaves 150, shown as
				// 00:02:30.
				left = data.GetLotteryNeedFreeTime() - (GlobalFunc.getNowTimestamp() - data.lotteryOneFreeTime);
			}
			SafeGameObject.SetActiveSafe(freeTime.gameObject, left > 0);
			if (left > 0)
			{
				freeTime.text = new System.TimeSpan(0, 0, (int)left).ToString();
			}
		}
	}
}
