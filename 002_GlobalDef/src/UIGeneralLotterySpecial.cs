/*
 * Refreshes its labels on every enable, taking the cost and the daily limit from global parameters
 * 850005 and 850136. Clicks go to the onClick callback and do nothing when it is unset.
 */
using UnityEngine;

// Special draw button: shows the cards held, the diamond cost and today's remaining draws.
public class UIGeneralLotterySpecial : MonoBehaviour
{
	public UILabel cost;
	public UILabel cardCount;
	public UILabel dailyCount;
	public EventDelegate.Callback onClick;

	void OnEnable()
	{
		UpdateUI();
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
			cost.text = StaticGlobal_parameter.Instance().getInt(850005, "parameter").ToString();
		}
		if (cardCount)
		{
			cardCount.text = ((int)data.lotterySpecialCard).ToString();
		}
		if (dailyCount)
		{
			int limit = StaticGlobal_parameter.Instance().getInt(850136, "parameter");
			// A limit of 5 with 2 special draws done today shows 3 and 5.
			dailyCount.text = string.Format(TextDataManager.GetText("UI_TEXT_DAILY_BUY_LIMIT"), limit - data.lotterySpecialDailyCount, limit);
		}
	}
}
