/*
 * Keeps the general lottery free-draw badge in sync. Update refreshes on the first frame, or
 * whenever UserData raises its dirty flag, which it clears. UpdateNewMsg pushes the free status to
 * the main menu. When no draw is free yet but free draws remain, it schedules itself for the rest
 * of the cooldown. awardSign only gates the refresh; it is never toggled here.
 */
using UnityEngine;

public class UILotteryButtonState : MonoBehaviour
{
	public GameObject awardSign; // 活动提示
	
	private UserData m_mng;

	private bool bUpdate = true;
	
	void Start()
	{
		m_mng = UserData.instance;
		bUpdate = true;
    }

    void Update()
    {
        if (bUpdate || m_mng.bIsGeneralLotteryFreeStateDirty)
        {
            bUpdate = false;
            m_mng.bIsGeneralLotteryFreeStateDirty = false;
            UpdateNewMsg();
        }
    }
    void UpdateNewMsg()
    {
        if (awardSign != null)
		{
			bool status = m_mng.CheckGeneralLotteryCanFree();
            MainMenuManager.instance.setNewMsg((int)FightCtrl.ActiveLotteryType.TYPE_GENERAL, status);
			if (!status && m_mng.CheckGeneralLotteryFreeCount())
			{
				long curTime = GlobalFunc.getNowTimestamp();
				long mngTime = m_mng.lotteryOneFreeTime;
				int duraTime = m_mng.GetLotteryNeedFreeTime();
				// Example: a 600 s cooldown with 450 s elapsed re-runs this method in 150 s; a
				// cooldown already past schedules nothing.
				float costTime = duraTime - (curTime - mngTime);
                if (costTime > 0)
                {
                    Invoke("UpdateNewMsg", costTime);
                }
			}
		}
    }
}
