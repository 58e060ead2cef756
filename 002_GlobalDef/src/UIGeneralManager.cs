/*
 * Drives the general screen. It builds a pooled list of hero heads, tracks which head is selected
 * and which hero is fighting, and switches between the property panel and the upgrade panel. Start
 * wires the child panels' callbacks and registers this object on HeroManager. Update rebuilds the
 * list whenever HeroManager.isGeneralDirty is set, then runs HeroManager.finishCreateList once, a
 * few frames later. m_bOnUpdate sends head clicks to the upgrade panel instead of the property
 * panel. m_bOnSwitch blocks clicks while a panel flip animates, and the touch blocker stays up
 * until the flip's finish callback runs.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The main script of general UI
/// </summary>
public class UIGeneralManager : MonoBehaviour
{
	public Transform GuideSetFight;
    public Transform GuideCloseBtn;
    public Transform GuideLevelUpBtn;
    public Transform GuideConfimLevelUpBtn;
    /// <summary>
    /// Deactivated by closeUpgradeWnd when it is assigned.
    /// </summary>
    public Transform upgradeWnd;

    /// <summary>
    /// Prefab cloned by GetHeroItem each time the pool needs a new slot. m_prbBtnLottery is cloned
    /// once per rebuild and appended after the heads.
    /// </summary>
    public UIHeroHead m_prbHeroHead;
    public Transform m_prbBtnLottery;
    public UIGrid m_heroLstGrid;
	private GameObject m_gridGameObj;
    public UIScrollView m_scrollView;
    public UIGeneralProperty m_property;
    public UIGeneralUpgrade m_upgrade;
    public UIGeneralUpgradeSuc m_upgradeSuc;
    public UIGeneralSkillDetail m_skillDetail;
    public UIExpeditionSkillInfo m_expeditionSkillInfo;
    /// <summary>
    /// Touch blocker. EnableTouch(false) activates it and EnableTouch(true) deactivates it, so it
    /// is active during a panel flip.
    /// </summary>
    public GameObject m_touchCtrl;

    private HeroManager m_heroMng;
    /// <summary>
    /// While true, head clicks go to m_upgrade.SelectHero instead of changing the shown hero. Hide
    /// also refuses to close while the upgrade effect plays in this mode.
    /// </summary>
    private bool m_bOnUpdate = false; // turn on heroUpgrade UI
    /// <summary>
    /// True from the start of a panel hide animation until its finish callback. SelectHero ignores
    /// every click while it is set.
    /// </summary>
    private bool m_bOnSwitch = false; // playing animation of upgrading

    private GameObject btnLottery;

    /// <summary>
    /// Heads are reused by position and never destroyed here. A rebuild hides them all, then
    /// reshows only as many as it needs, so a shorter list leaves the trailing heads hidden.
    /// </summary>
    private List<UIHeroHead> m_heroPool = new List<UIHeroHead>();
    //save the callback for recreating list in next several frames
    private int callBackCountdown = 0;

    /// <summary>
    /// Index passed to HeroManager.getHero, not a pool slot. CreateHeroList hands it to
    /// SortGeneralDict2 and stores the index that call returns.
    /// </summary>
    private int m_curHeroIdx;
    /// <summary>
    /// Head currently highlighted as selected.
    /// </summary>
    private UIHeroHead m_curHero;
    /// <summary>
    /// Head showing the fight marker, kept so SetFightHero can clear the marker before moving it.
    /// </summary>
    private UIHeroHead m_curFightHero;

    /// <summary>
    /// Highlighted skill icon. Every path that hides the skill detail also deselects it and sets
    /// this to null.
    /// </summary>
    UIGeneralSkillIcon curSelSkillIcon;

    int tmpTick = 100;

    /// <summary>
    /// Returns whatever HeroManager.uiGeneralMng holds, which Start sets to this object.
    /// </summary>
    public static UIGeneralManager Instance()
    {
        HeroManager mng = MonoInstancePool.getInstance<HeroManager>();
        return mng.uiGeneralMng;
    }

	// Use this for initialization
	void Start ()
	{
        // Deactivates each grid child before Destroy, because Destroy only takes effect at the end
        // of the frame and the grid would otherwise still lay the child out.
        foreach (Transform t in m_heroLstGrid.transform)
        {
			SafeGameObject.SetActiveSafe(t.gameObject, false);
            Destroy(t.gameObject);
        }

        m_property.MyInit(this);
        // The property panel's fight and upgrade buttons call back into this class.
        m_property.onBtnFightClick = SetFightHero;
        m_property.onBtnUpgradeClick = ShowUpgrade;

        m_upgrade.MyInit(this);
        // When the upgrade succeeds, the result panel opens for the current hero.
        m_upgrade.onUpgradeSuccess = ShowUpgradeSuccess;

        m_upgradeSuc.MyInit(this);

        m_skillDetail.MyInit();

        m_heroMng = MonoInstancePool.getInstance<HeroManager>();
        // After this line, Instance() resolves to this object.
        m_heroMng.uiGeneralMng = this;
	}

	// Update is called once per frame
	void Update ()
	{
        // Any code can request a rebuild by setting the flag. Clearing it after CreateHeroList
        // turns every request made before this frame into one rebuild.
        if (m_heroMng.isGeneralDirty)
        {
            CreateHeroList();

            m_heroMng.isGeneralDirty = false;
        }

        UpdateRollRedDot();

        // check callback for recreating list
        if (callBackCountdown > 0)
        {
            // CreateHeroList runs earlier in this same Update and sets the countdown to 3. This
            // frame leaves 2, the next leaves 1, and the frame after that reaches 0, calls
            // finishCreateList once and clears it.
            callBackCountdown--;
            if (callBackCountdown <= 0 && m_heroMng.finishCreateList != null)
            {
                m_heroMng.finishCreateList();
                m_heroMng.finishCreateList = null;
            }
        }
	}

    void OnEnable()
    {
        // Hides both cameras and the right side of the currency bar. OnDisable restores them.
        UIManager.HideRenderTextureCamera();
        UIManager.HideMainCamera();
        UICurrencyManager.ShowRightVisble(false);

        // Refreshes the heads already in the pool without rebuilding the list.
        RefreshUIHeroList();

        // Every open starts on the property panel, with no flip in progress and no skill icon
        // highlighted.
        m_bOnUpdate = false;
        m_bOnSwitch = false;
        m_upgrade.Hide();
        m_property.Refresh();
        m_property.Show();
        m_upgradeSuc.Hide();
        m_skillDetail.Hide(false);

        if (curSelSkillIcon != null)
        {
            curSelSkillIcon.SetSelect(false);
            curSelSkillIcon = null;
        }

        // Removes the touch blocker, which may still be active if the screen closed during a flip.
        EnableTouch(true);

        HeroManager.instance.isGeneralUIShown = true;

        // Set after RefreshUIHeroList, so the next UpdateRollRedDot call (the first Update)
        // increments past 100 and refreshes the red dot at once.
        tmpTick = 100;

        HeroManager.instance.SetHasNewGeneral(false);

        HeroManager.instance.bIsFightGeneralLevelStateDirty = true;
    }

    void OnDisable()
    {
        // Skipped while the application quits. Otherwise it restores the cameras and currency bar,
        // returns to the main menu, and drops any pending list callback so it cannot fire after
        // the screen closes.
        if (!GlobalData.bAppQuit)
        {
            UICurrencyManager.ShowRightVisble(true);
            UIManager.ResumeMainCamera();
            MainMenuManager.Back2MainMenu();

            if (HeroManager.instance != null) { HeroManager.instance.isGeneralUIShown = false; }

            callBackCountdown = 0;
            m_heroMng.finishCreateList = null;

            m_upgrade.Hide();
            m_property.Show(false);
        }
    }

    /// <summary>
    /// Create the list of heroes
    /// </summary>
    private void CreateHeroList()
    {
		// Parent for newly created heads and for the lottery button.
		m_gridGameObj = m_heroLstGrid.gameObject;

        for ( int i = 0; i < m_heroPool.Count; i++)
        {
            // Hides every pooled head. GetHeroItem reshows each head it hands out.
            m_heroPool[i].Hide();
        }
        if (btnLottery != null) // avoid the button to be added in the list twice
        {
            // The button is deactivated and destroyed, then recreated below, so it stays the last
            // child of the grid.
            SafeGameObject.SetActiveSafe(btnLottery, false);
            Destroy(btnLottery);
            btnLottery = null;
        }

        HeroManager mng = MonoInstancePool.getInstance<HeroManager>();
        // m_curHeroIdx goes in and is overwritten with the returned index, so SetHeroItemData
        // compares against the sorted order.
        mng.SortGeneralDict2(m_curHeroIdx, out m_curHeroIdx);

        int num = mng.getGeneralCount();
        Transform tsfm = transform;
        // idx counts pool slots across both passes, while i counts general indices. Non-expedition
        // heroes fill the slots first and expedition heroes follow. Example: four generals with
        // general 1 on expedition put generals 0, 2 and 3 in slots 0, 1 and 2, and general 1 in
        // slot 3.
        int idx = 0;
        for ( int i = 0; i < num; i++ )
        {
            HeroData data = HeroManager.instance.getHero(i);
            if (!(bool)data.isExpedition)
            {
                var item = GetHeroItem(idx++);
                if(null == item) continue;
                SetHeroItemData(item, i);
            }
        }

        for (int i = 0; i < num; i++)
        {
            HeroData data = HeroManager.instance.getHero(i);
            if ((bool)data.isExpedition)
            {
                var item = GetHeroItem(idx++);
                if (null == item) continue;
                SetHeroItemData(item, i);
            }
        }

        // m_curHero was set by SetHeroItemData to the head showing m_curHeroIdx, whatever its pool
        // slot.
        SelectHero(m_curHero);

        // add the button to lotto UI at the end of the list
        btnLottery = KMTools.AddChild<Transform>(m_gridGameObj, m_prbBtnLottery).gameObject;
        // Gives the roll button the list's scroll view and grid.
        if (btnLottery != null)
        {
            UIRollButton rb_btn = btnLottery.GetComponent<UIRollButton>();
            if (rb_btn != null)
            {
                rb_btn.parentScrollView = m_scrollView;
                rb_btn.parentGrid = m_heroLstGrid;
            }
        }

		// The grid repositions its children on its own next update, not immediately.
		m_heroLstGrid.repositionNow = true;

        // want to send a callback for recreating list in next several frames
        callBackCountdown = 3;
	}

    /// <summary>
    /// Binds a head to general idx and sets its selected and fight markers. Because pool slots
    /// don't match general indices, it also records which head now holds each marker.
    /// </summary>
    void SetHeroItemData(UIHeroHead item, int idx)
    {
        var mng = HeroManager.instance;
        item.SetHero(idx);
        item.SetSelect(m_curHeroIdx == idx);
        if( m_curHeroIdx == idx ) { m_curHero = item; }
        item.SetFight( idx == mng.curGeneralIdx );
        if (idx == mng.curGeneralIdx) { m_curFightHero = item; }        
    }

    /// <summary>
    /// Returns pool slot idx, creating a head only when the pool is shorter than that. A new head
    /// gets the click handler and drag forwarding to the scroll view once, when it is created.
    /// </summary>
    UIHeroHead GetHeroItem(int idx)
    {
        UIHeroHead item = null;
        if (idx < m_heroPool.Count)
        {
            item = m_heroPool[idx];
        }
        else
        {
			
            item = KMTools.AddChild<UIHeroHead>(m_gridGameObj, m_prbHeroHead);
			
            m_heroPool.Add(item);

            item.eventOnClick = SelectHero;
		
            UIDragScrollView scrollView = item.gameObject.AddComponent<UIDragScrollView>();
            scrollView.scrollView = m_scrollView;
        }
        if (item) { item.Show(); }
        return item;
    }

    /// <summary>
    /// Starts the flip from the property panel to the upgrade panel. The property panel animates
    /// away, and FinishedHidePropertyCallback then shows the upgrade panel and lifts the blocker.
    /// </summary>
    public void ShowUpgrade()
    {
        m_expeditionSkillInfo.Hide();
        m_skillDetail.Hide(false);

        if (curSelSkillIcon != null)
        {
            curSelSkillIcon.SetSelect(false);
            curSelSkillIcon = null;
        }

        // The upgrade panel receives the hero before the flip starts.
        m_upgrade.SetHero(m_curHeroIdx);
        m_property.Hide(FinishedHidePropertyCallback);
        m_bOnUpdate = true;
        m_bOnSwitch = true;
        EnableTouch(false);
    }

    bool CheckUpgrade(int _heroIdx)
    {
        bool bRet = true;
        HeroManager mng = MonoInstancePool.getInstance<HeroManager>();
        HeroData heroData = mng.getHero(_heroIdx);
        int a = 0, b = 0;
        heroData.ComputeLevelUp(1, out a, out b);

        HeroData mainData = mng.getMainHero();
        bRet = a <= mainData.level;
        return bRet;
    }

    public void FinishedHidePropertyCallback()
    {
        m_upgrade.Show(true);
        m_bOnSwitch = false;
        EnableTouch(true);
    }

    public int curHeroIdx
    {
        get { return m_curHeroIdx; }
        set { m_curHeroIdx = value; }
    }

    /// <summary>
    /// idx is a pool slot, and slots past the pool are ignored. m_curHeroIdx is set to idx first,
    /// and the overload below replaces it with the head's heroIdx when it accepts the click outside
    /// upgrade mode.
    /// </summary>
    public void SelectHero( int idx )
    {
        if (idx < m_heroPool.Count)
        {
            m_curHeroIdx = idx;
            SelectHero(m_heroPool[idx]);
        }
    }

	/// <summary>
	/// Click handler for heads. Clicks are ignored during a flip or for a null sender. In upgrade
	/// mode the head is passed to the upgrade panel. Otherwise the selection moves to sender, the
	/// upgrade panel hides, and the property panel shows without animation and refills.
	/// </summary>
	public void SelectHero(UIHeroHead sender)
	{
        if (m_bOnSwitch)
        {
            return;
        }
        if (sender == null)
        {
            return;
        }

	    if (m_bOnUpdate)
	    {
	        m_upgrade.SelectHero(sender);
	    }
	    else
	    {
	        if (m_curHero != null)
	        {
	            m_curHero.SetSelect(false);
	        }
	        m_curHero = sender;
			m_curHero.SetSelect(true);
            m_curHeroIdx = sender.heroIdx;
	        m_upgrade.Hide();
	        m_bOnUpdate = false;
	        m_property.Show(false);
	        ShowProperty();
	    }
	}

    public void ShowProperty()
    {
        m_property.SetHeroData(m_curHeroIdx);
        m_expeditionSkillInfo.Hide();
        m_skillDetail.Hide(false);

        if (curSelSkillIcon != null)
        {
            curSelSkillIcon.SetSelect(false);
            curSelSkillIcon = null;
        }
    }

    /// <summary>
    /// Reverse flip. The property data refills first, then the upgrade panel animates out, and
    /// FinishedHideUpgradeCallback brings the property panel back with animation.
    /// </summary>
    public void Back2Property()
    {
		ShowProperty();
        m_upgrade.Hide(FinishedHideUpgradeCallback);
        m_bOnUpdate = false;
        m_bOnSwitch = true;
        EnableTouch(false);
    }

    public void FinishedHideUpgradeCallback()
    {
        m_property.Show(true);
        m_bOnSwitch = false;
        EnableTouch(true);
    }

    /// <summary>
    /// Moves the fight marker from the previous fight head to the selected one, tells HeroManager,
    /// and flags the list for a rebuild on the next Update.
    /// </summary>
    public void SetFightHero()
    {
	    m_expeditionSkillInfo.Hide();
        m_skillDetail.Hide(false);

        if (curSelSkillIcon != null)
        {
            curSelSkillIcon.SetSelect(false);
            curSelSkillIcon = null;
        }

        if (m_curFightHero != null)
        {
            m_curFightHero.SetFight(false);
        }
        m_curFightHero = m_curHero;
        if (m_curHero != null)
        {
            m_curHero.SetFight(true);
        }

        HeroManager _mng = MonoInstancePool.getInstance<HeroManager>();
        _mng.SetFightGeneral(m_curHeroIdx, true);
        _mng.isGeneralDirty = true;

        m_property.RefreshFight(m_curHeroIdx);

        m_property.PlayOnFightEffect();
    }

    //specially for UIExpeditionGeneralSelect
    public void ShowExpeditionSkillInfo(UIExpeditionSkillIcon icon)
    {        
        m_skillDetail.Hide(false);

        if (curSelSkillIcon != null)
        {
            curSelSkillIcon.SetSelect(false);
            curSelSkillIcon = null;
        }        
    }

    //for general skill (主动,被动，将领)
    public void ShowSkillDetail(UIGeneralSkillIcon icon)
    {
        // At most one skill icon is highlighted: the previous one is cleared before icon is
        // marked.
        if (curSelSkillIcon != null)
        {
            curSelSkillIcon.SetSelect(false);
            curSelSkillIcon = null;
        }
        curSelSkillIcon = icon;
        curSelSkillIcon.SetSelect(true);

        m_expeditionSkillInfo.Hide();

        HeroManager _mng = MonoInstancePool.getInstance<HeroManager>();
        HeroData heroData = _mng.getHero( m_curHeroIdx );
        // The detail combines the selected hero's data with the icon's skill type.
        m_skillDetail.Show(heroData, icon.mySkillType );
    }

    /// <summary>
    /// A background click closes both skill popups and clears the highlight.
    /// </summary>
    public void OnClick()
    {
        m_expeditionSkillInfo.Hide();
        m_skillDetail.Hide(false);

        if (curSelSkillIcon != null)
        {
            curSelSkillIcon.SetSelect(false);
            curSelSkillIcon = null;
        }
    }

    public void ShowUpgradeSuccess()
    {
        HeroManager _mng = MonoInstancePool.getInstance<HeroManager>();
        HeroData heroData = _mng.getHero(m_curHeroIdx);
        m_upgradeSuc.Show(heroData);
    }

    /// <summary>
    /// idx is a pool slot. A negative or out-of-range value gives null, and the default of 1 means
    /// the second slot.
    /// </summary>
    public Transform GetGeneralTransform(int idx = 1)
    {
        Transform ret = null;
        if (idx >= 0 && idx < m_heroPool.Count)
        {
                ret = m_heroPool[idx].transform;
        }
        return ret;
    }

    public void Hide()
    {
        // Deactivating the object triggers OnDisable, which restores the main menu.
        if (m_bOnUpdate && m_upgrade.bInEffect) { return; }    // animating, can not click back button

        SafeGameObject.SetActiveSafe(gameObject, false);
    }

    /// <summary>
    /// Inverted: enabling touch hides the blocker, and disabling touch shows it.
    /// </summary>
    public void EnableTouch(bool bEnabled)
    {
        if (m_touchCtrl != null)
        {
            SafeGameObject.SetActiveSafe(m_touchCtrl, !bEnabled);
        }
    }

    /// <summary>
    /// Only active heads are refreshed. Hidden spare heads in the pool are left as they are.
    /// </summary>
    public void RefreshUIHeroList()
    {
        for (int i = 0; i < m_heroPool.Count; ++i)
        {
            UIHeroHead heroHead = m_heroPool[i];
            if (heroHead.gameObject.activeSelf)
            {
                heroHead.Refresh();
            }
        }
        UpdateRollRedDot();
    }

    /// <summary>
    /// Throttles the roll button's red dot. Each call increments the counter and refreshes only at
    /// 100 or more, then resets it to 0. Starting from 0, calls 1 to 99 return early and call 100
    /// refreshes.
    /// </summary>
    void UpdateRollRedDot()
    {
        tmpTick++;
        if (tmpTick < 100) { return; }

        tmpTick = 0;

        if (btnLottery != null)
        {
            UIRollButton btn = btnLottery.GetComponent<UIRollButton>();
            if (btn != null)
            {
                btn.UpdateRedDot();
            }
        }
    }

    /// <summary>
    /// Hides the upgrade window when it is assigned. When the guide's current module is HERO or
    /// HERO_ADVANCE, it advances the current GuideManager event; both branches do the same thing.
    /// </summary>
    public void closeUpgradeWnd()
    {
        if(upgradeWnd != null)
        {
            SafeGameObject.SetActiveSafe(upgradeWnd.gameObject, false);
        }

        int _OpenSysId = MonoInstancePool.getInstance<GuideLocalData>().curGuideModule;
        if (_OpenSysId == (int)CurrentSystem.HERO)
        {
            GuideManager mng = (GuideManager)FindObjectOfType(typeof(GuideManager));
            GuiModuleBase gmb = mng.getCurEvent();
            gmb.next();

        }
        else if (_OpenSysId == (int)CurrentSystem.HERO_ADVANCE)
        {
            GuideManager mng = (GuideManager)FindObjectOfType(typeof(GuideManager));
            GuiModuleBase gmb = mng.getCurEvent();
            gmb.next();

        }
    }

	//for guide
	public Transform GetMaxStarGeneral()
	{
        // A null from HeroManager returns null here. Otherwise data.generalIdx is looked up as a
        // pool slot by GetGeneralTransform.
        HeroData data = HeroManager.instance.GetMaxStarGeneral();
        if (data == null)
        {
            return null;
        }
		return GetGeneralTransform(data.generalIdx);
	}

    public bool IsExpOverFlow(int addIdx)
    {
        // Delegates the check to the upgrade panel.
        return m_upgrade.IsExpOverFlow(addIdx);
    }

}
