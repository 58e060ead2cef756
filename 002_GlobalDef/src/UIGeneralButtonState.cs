/*
 * On the first frame, and again whenever HeroManager marks its fight-general state dirty, sets the
 * general window's new-message mark. The mark is shown only when a new general exists and a
 * fighting general can upgrade.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;



public class UIGeneralButtonState : MonoBehaviour {

    public GameObject awardSign;
    HeroManager m_mng = null;
    private bool bUpdate = true;
	// Use this for initialization
	void Start () 
    {
        m_mng = HeroManager.instance;
        bUpdate = true;
	}

    void Update()
    {
        if( bUpdate || m_mng.bIsFightGeneralLevelStateDirty )
        {
            bUpdate = false;
            // Clears the shared flag, so the check runs again only after HeroManager sets it once
            // more.
            m_mng.bIsFightGeneralLevelStateDirty = false;

            if (awardSign != null)
            {
                bool bShow = (m_mng.bHasNewGeneral && m_mng.CheckFightGeneralCanUpgrade());
                MainMenuManager.instance.setNewMsg((int)EMenuSwitch.UIGeneralWindow, bShow);
            }
        }
    }
}
