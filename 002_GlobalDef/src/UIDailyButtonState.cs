/*
 * Keeps main-menu indicator 18 in step with daily-task state, recomputing it on the first frame
 * and whenever the manager flags its data dirty.
 */
using UnityEngine;

public class UIDailyButtonState : MonoBehaviour
{
    public GameObject awardSign;
    private DailyTaskDataManager m_mng;

    bool bUpdate = true;

    // Use this for initialization
    void Start()
    {
        m_mng = DailyTaskDataManager.instance;
        bUpdate = true;
    }

    // Update is called once per frame
    void Update()
    {
        // && binds tighter than ||, so the first pass runs even without a manager; only
        // isAwardDirty is cleared here, so while isDirty stays set this block runs every frame.
        if(bUpdate || m_mng!=null && (m_mng.isAwardDirty || m_mng.isDirty))
        {
            bUpdate = false;
            if (DailyTaskDataManager.IsFuncUnlock())
            {
                m_mng.isAwardDirty = false;
                if(awardSign!=null)
                {
                    bool isNew = m_mng.isDailyFirst || m_mng.hasAward();
                    MainMenuManager.instance.setNewMsg(18,isNew);
                }
            }
            else
            {
                MainMenuManager.instance.setNewMsg(18,false);
            }
        }
    }
}
