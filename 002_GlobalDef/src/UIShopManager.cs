/*
 * Drives the shop screen. It is a singleton MonoBehaviour with parallel per-tab arrays, where
 * activeTabIndex selects the tab, its cell prefab and the parent holding that tab's pooled cells.
 * UpdateUI rebuilds the visible tab from ShopManager data, filtering items by shop kind and tab.
 * Update repeats the rebuild whenever ShopManager.isDirty is set, and DelayShow finishes the
 * display over the following frames. OnEnable hooks ShowBuySuccess into ShopManager.OnBuySuccess,
 * which chains success windows and VIP bar effects after a purchase. UIShopPayTab marks the
 * selected payment tab and asks this manager to switch the shop index.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIShopManager : MonoBehaviour {

    /// <summary>
    /// Set in Awake, so Instance is null until an instance has woken. After that it points at the
    /// most recently woken one.
    /// </summary>
    private static UIShopManager _instance;
    /// <summary>
    /// Text keys indexed by tab number. Index 0 is the diamond tab, and the same index is used for
    /// TabBacks, CellPrefabs, CellParents and Tabs.
    /// </summary>
    private string[] shops = { "UI_TEXT_SHOP_NAME_DIAMOND", "UI_TEXT_SHOP_NAME_GIFT", "UI_TEXT_SHOP_NAME_GOLD", "UI_TEXT_SHOP_NAME_EQUIPMENT", "UI_TEXT_SHOP_NAME_MATERIAL", "UI_TEXT_SHOP_NAME_GENERAL",
                             "UI_TEXT_SHOP_NAME_FASHION" };

    private string GetShopName( int _idx )
    {
        string name = shops[_idx];
        return TextDataManager.GetText( name );
    }	

    public static UIShopManager Instance
    {
        get { return _instance; }
    }

    /// <summary>
    /// These four arrays are read with activeTabIndex, so each needs an entry for every tab in use.
    /// </summary>
    public GameObject[] TabBacks;
    public GameObject[] CellPrefabs;
    public GameObject[] CellParents;
    public UIShopTab[] Tabs;
	
	[SerializeField] private	UITabTable		tabMng;
    
	public UILabel ShopName;
    public UIShopVipBar VipBar;

    int activeTabIndex_; 
    public int activeTabIndex
    {
        get
        {
            return activeTabIndex_;
        }
        private set
        {
            activeTabIndex_ = value;
        }
    }
   

    GameObject CellPrefab
    {
        get
        {
            return CellPrefabs[activeTabIndex];
        }
    }

    GameObject CurrentTable
    {
        get
        {
            return CellParents[activeTabIndex];
        }
    }

    GameObject _Success;
    public Transform HeroModel;
	[SerializeField] private GameObject tipObj;
    void Awake()
    {
        _instance = this;
    }

    void Start()
    {
        Phone.text = TextDataManager.GetText("GAME_CUSTOMER_SERVICE_TELEPHONE_TITLE2") + GlobalData.CUSTOMER_SERVICE_TELEPHONE;
		
		// set tab for shop
		if( tabMng )
		{
			for( int n = 0; n < shops.Length; ++n )
			{
				tabMng.SetTabText( n, GetShopName(n) );
			}
		}
    }

    /// <summary>
    /// Hides the currency bar and swaps to the render-texture camera. It then registers
    /// ShowBuySuccess by assignment, which replaces any callback set before.
    /// </summary>
    void OnEnable()
    {
        UICurrencyManager.Hide();
        UIManager.ResumeRenderTextureCamera();
        UIManager.HideMainCamera();

        ShopManager.instance.OnBuySuccess = this.ShowBuySuccess;

        UpdateUI();
        VipBar.UpdateUI();

        PlayerUI hui = (PlayerUI)FindObjectOfType(typeof(PlayerUI));
        if (hui != null)
            hui.hidePlatform();

        if (GeneralShowUI.instance != null)
            GeneralShowUI.instance.hideGeneral();

        // Like the call above, this line runs only when GeneralShowUI.instance exists.
        if (GeneralShowUI.instance != null)
            SafeGameObject.SetActiveSafe(GeneralShowUI.instance.sceneGameObj, false);
		
		// The tip shows only on the first open. SaveFirstOpen records that open, so later opens
		// hide the tip.
		if( tipObj )
		{
			bool isFirst = ShopManager.instance.IsFirstOpen();
			SafeGameObject.SetActiveSafe( tipObj, isFirst );
			
			if( isFirst ) 
				ShopManager.instance.SaveFirstOpen();
		}
    }

    /// <summary>
    /// isPaying is cleared even while quitting. The return to the main menu and the restore of the
    /// other views are skipped when GlobalData.bAppQuit is set.
    /// </summary>
    void OnDisable()
    {
		ShopManager.instance.isPaying = false;
		
        if (!GlobalData.bAppQuit)
        {
            UIManager.ResumeMainCamera();
            MainMenuManager.Back2MainMenu();

            UICurrencyManager.Show();

            if (GeneralShowUI.instance != null)
                SafeGameObject.SetActiveSafe(GeneralShowUI.instance.sceneGameObj, true);

            if (MainMenuManager.instance != null) MainMenuManager.instance.refreshModel();
			
            if (PlayerUI.Instance)
                PlayerUI.Instance.hidePlatform();
        }
    }

    void Update()
    {
        DelayShow();
        // The dirty flag is cleared only after the rebuild, so a change flagged elsewhere leads to
        // a rebuild on the next Update.
        if (ShopManager.instance.isDirty)
        {
            UpdateUI();
            ShopManager.instance.isDirty = false;
        }
    }

    /// <summary>
    /// Cells are only deactivated, not destroyed, so GetCell can reuse them by child index.
    /// </summary>
    void HideAllChildren(Transform parent)
    {
        int childCount = parent.childCount;

        for (int i = 0; i < childCount; ++i)
        {
            SafeGameObject.SetActiveSafe(parent.GetChild(i).gameObject, false);
        }
    }

    /// <summary>
    /// Returns the UIBaseItem of the cell at child index itemIdx, either reactivating a pooled
    /// child or instantiating CellPrefab. New cells are parented to CurrentTable, which is the
    /// parent every caller passes. So with 3 children, a request for index 3 creates the child that
    /// becomes index 3.
    /// </summary>
    UIBaseItem GetCell(Transform parent, int itemIdx)
    {
        GameObject instance = null;
        int itemCount = parent.childCount;
        if (itemIdx < itemCount)
        {
            instance = parent.GetChild(itemIdx).gameObject;
            SafeGameObject.SetActiveSafe(instance, true);
        }
        else
        {
            instance = (GameObject)GameObject.Instantiate(CellPrefab);
            SafeGameObject.SetActiveSafe(instance, true);
            Transform instTransform = instance.transform;
            instTransform.parent = CurrentTable.transform;
            instTransform.localScale = Vector3.one;
            instTransform.localPosition = Vector3.zero;
        }

        return instance.GetComponent<UIBaseItem>();
    }

    /// <summary>
    /// Counts the cells shown by the last UpdateUI. DelayShow reveals the tab back only when this
    /// is above zero.
    /// </summary>
    int curShowItemCount = 0;

    public void UpdateUI()
    {
        #region 
        int len = TabBacks.Length;
        int i = 0;
        for (i = 0; i < len; ++i)
        {
            if (TabBacks[i] == null) continue;
            SafeGameObject.SetActiveSafe(TabBacks[i], false);
        }
        #endregion

        ShopManager shopMng = ShopManager.instance;
		
		// Refreshes mShotMsgPriceLimit before the item loop compares prices against it.
		shopMng.CheckShotMsgPriceLimit();
		
        Tabs[activeTabIndex].ActiveTab();
        // A tab change requested through ShopManager.changeTab replaces the local tab. The flag is
        // cleared so the change applies once, and activeTab is written back so both sides agree.
        if (ShopManager.instance.changeTab)
        {
            Tabs[activeTabIndex].InActivate();
            activeTabIndex = ShopManager.instance.activeTab;
            Tabs[activeTabIndex].ActiveTab();
            ShopManager.instance.changeTab = false;
        }

        ShopManager.instance.activeTab = activeTabIndex;
        #region 
        Transform gridTransTemp = CurrentTable.transform;        
        HideAllChildren(gridTransTemp);
        if (ShopName != null)
        {
            ShopName.text = GetShopName(activeTabIndex);
        }
        #endregion

        List<int> shopIDs = shopMng.GetShopList(activeTabIndex);
        // With no list for the tab, the method stops here. The cells stay hidden, and RefreshHero
        // and the DelayShow start are skipped.
        if (shopIDs == null) 
			return;
        int count = shopIDs.Count;

        bool isDiamondTab = activeTabIndex == 0;
        #region 
        if (this.firstPayObj)
        {
            // The first-pay badge needs all three conditions: the diamond tab, an active
            // first-charge activity and the double-award flag.
            bool bFirstPay = false;
            if (activeTabIndex == 0 && ActivityDataManager.getInstance().checkFirstChargeActivity() && ShopManager.instance.IsFirstChargeForDiamondDoubleAward)
            {
                bFirstPay = true;
            }
            SafeGameObject.SetActiveSafe(firstPayObj, bFirstPay);
        }
        #endregion

        curShowItemCount = 0;
        UIBaseItem itemFirst = null;
        int shopKind = ShopManager.instance.GetShopKind();
        
        // On tab 1, up to three special gift bag cells come before the shop list, each taking the
        // next cell index.
        if (activeTabIndex == 1)
        {
            if (ShopManager.instance.bNeedDiamondGrowGiftBag)
            {
                DiamondGrowGiftBagModel diamondGrowGiftBag = ShopManager.instance.diamondGrowGiftBag;
                DiamondGrowGiftBagItem curDiamondGrowGiftBagData = diamondGrowGiftBag.GetCurData();
                if (curDiamondGrowGiftBagData != null)
                {
                    UIBaseItem gridItemInstance = GetCell(gridTransTemp, curShowItemCount);
                    gridItemInstance.UpdateDiamondGrowUI();
                    ++curShowItemCount;
                }
            }
            
            if (ShopManager.instance.bNeedCornucopiaGiftBag && !CornucopiaGiftBagModel.instance.bDailyBought)
            {
                UIBaseItem gridItemInstance = GetCell(gridTransTemp, curShowItemCount);
                gridItemInstance.UpdateCornucopiaUI();
                ++curShowItemCount;
            }
            
            if (ShopManager.instance.bNeedDaily6GiftBag && !Daily6GiftBagModel.instance.bDailyBought)
            {
                UIBaseItem gridItemInstance = GetCell(gridTransTemp, curShowItemCount);
                gridItemInstance.UpdateDaily6UI();
                ++curShowItemCount;
            }
        }
		
		
        for (i = 0; i < count; ++i)
        {
            int id = shopIDs[i];

            var item = ShopManager.instance.GetItem(id);
			
			// In shop kind 2, gold paid with money above the short-message limit is switched to
			// third-party payment. Its cost is taken from the entry at the same position i in shop
			// list 1 for this tab.
			if ( shopKind == 2 && item.itemType == ShopItemType.Gold && item.costType == CostType.Money && item.cost > shopMng.mShotMsgPriceLimit )
			{
				item.costType = CostType.Thirdparty;
				List<int> shopThird = shopMng.GetShopList(1, activeTabIndex);
				int thirdItemID = shopThird[i];
				var thirdItem = shopMng.GetItem(1, thirdItemID);
				item.cost = thirdItem.cost;
			}

			// Kind 0 keeps money items costing 30 or less and drops third-party ones. Kind 1 drops
			// money items costing 30 or less. A money item at 30 shows only in kind 0, and one at
			// 45 only in kind 1.
			if (shopKind == 0)  
            {
				if ( item.costType == CostType.Thirdparty || ( item.costType == CostType.Money && item.cost > 30f ) )
                    continue;
            }
            else if (shopKind == 1) 
            {
                if (item.costType == CostType.Money)
                    if (item.cost <= 30f)
                        continue;
            }
			
			// The equipment tab skips items the main hero already wears or holds in the equipment
			// bag.
			if( activeTabIndex == 3 && ( HeroManager.instance.getMainHero().equipmentList.HasId((int)item.itemId) || BagManager.instance.getEquipmentBag().HasId((int)item.itemId)))
			{
				continue;
			}
            UIBaseItem gridItemInstance = GetCell(gridTransTemp, curShowItemCount);
            // UpdateUI gets the shop-list position i, not the cell index. A failed cell is hidden
            // and curShowItemCount stays the same, so the next item reuses that cell.
            bool shopItemExist = gridItemInstance.UpdateUI(id, i);
            if (!shopItemExist)
            {
                SafeGameObject.SetActiveSafe(gridItemInstance.gameObject, false);
                Debug.Log("Create Fail! Plz check shop data." + id);
            }
            else
            {
                if (itemFirst == null)
                {
                    itemFirst = gridItemInstance.GetComponent<UIBaseItem>();
                    itemFirst.OnSelectSelf();

                }
                ++curShowItemCount;
            }
        }
        // Tabs 5 and 6 get one extra cell, updated with id -1, after the list. It is not counted
        // in curShowItemCount.
        if (activeTabIndex == 5 || activeTabIndex == 6)
        {
            UIBaseItem gridItemInstance = GetCell(gridTransTemp, curShowItemCount);
            gridItemInstance.GetComponent<UIBaseItem>().UpdateUI(-1, 0);
        }

        // The cell parent may hold either a UITable or a UIGrid, and whichever exists is told to
        // reposition.
        UITable uitable = CurrentTable.GetComponent<UITable>();
        if (uitable != null)
        {
            uitable.repositionNow = true;
        }

        UIGrid uiGrid = CurrentTable.GetComponent<UIGrid>();
        if (uiGrid != null)
        {
            uiGrid.repositionNow = true;
        }

        RefreshHero();
        showNow = true;

		// Shop kind 2 on tabs 0 and 1 shows the payment tab block instead of the shop name.
		// Otherwise the first-open tip is hidden as well.
		bool needDesc = shopKind == 2 && activeTabIndex < 2;
		
		SafeGameObject.SetActiveSafe( tabObj, needDesc );
		SafeGameObject.SetActiveSafe( shpNameObj, !needDesc );
		
		if ( !needDesc && tipObj )
			SafeGameObject.SetActiveSafe( tipObj, false );
    }

    /// <summary>
    /// HeroModel shows only on tabs 3, 5 and 6. Tab 5 hides PlayerUI. Every other tab hides the
    /// general view and shows PlayerUI with its platform hidden.
    /// </summary>
    public void RefreshHero()
    {
        if (HeroModel)
        {
            if (activeTabIndex == 3 || activeTabIndex == 5 || activeTabIndex == 6)
            {
                SafeGameObject.SetActiveSafe(HeroModel.gameObject, true);
            }
            else
            {
                SafeGameObject.SetActiveSafe(HeroModel.gameObject, false);
            }
        }

        if (activeTabIndex == 5)
        {
            if (PlayerUI.Instance)
                SafeGameObject.SetActiveSafe(PlayerUI.Instance.gameObject, false);
        }
        else
        {
            if (GeneralShowUI.instance)
                GeneralShowUI.instance.hideGeneral();

            if (PlayerUI.Instance)
            {
                SafeGameObject.SetActiveSafe(PlayerUI.Instance.gameObject, true);
                PlayerUI.Instance.hidePlatform();
            }
        }
    }

    /// <summary>
    /// The old tab is deactivated before the index changes, and UpdateUI then activates the new
    /// one.
    /// </summary>
    public void ActiveTab(int index)
    {
		if ( tipObj )
			SafeGameObject.SetActiveSafe( tipObj, false );
		
        Tabs[activeTabIndex].InActivate();
        activeTabIndex = index;
        UpdateUI();
    }

    /// <summary>
    /// Hides all tab backs and destroys every child of the current tab's cell parent, walking from
    /// the last child down.
    /// </summary>
    void Reset()
    {
        int len = TabBacks.Length;
        int i = 0;
        for (i = 0; i < len; ++i)
        {
            if (TabBacks[i] == null) continue;
            SafeGameObject.SetActiveSafe(TabBacks[i], false);
        }

        Transform trans = CurrentTable.transform;
        int childCount = trans.childCount;
        Transform[] children = new Transform[childCount];
        for (int ii = childCount - 1; ii >= 0; --ii)
        {
            UnityEngine.Object.Destroy(trans.GetChild(ii).gameObject);
        }
    }

    int delay = 0;
    /// <summary>
    /// Counts frames once UpdateUI sets showNow. At delay 0 nothing happens. At delay 1 the active
    /// tab back appears if any cell is shown. At delay 2 the countdown stops and the enclosing
    /// UIScrollView is reset, after the reposition requested in UpdateUI. A rebuild during the
    /// countdown does not restart it.
    /// </summary>
    void DelayShow()
    {
        if (delay >= 1 && !TabBacks[activeTabIndex].activeSelf && curShowItemCount > 0)
            SafeGameObject.SetActiveSafe(TabBacks[activeTabIndex], true);

        if (delay >= 2)
        {
            showNow = false;
            delay = 0;
            UIScrollView view = CurrentTable.GetComponentInParent<UIScrollView>();
            if (view != null)
                view.ResetPosition();
        }

        if (showNow) delay++;
    }

    /// <summary>
    /// Runs as ShopManager.OnBuySuccess. It records whether the purchase used money, for
    /// VipBarIncrease, and chooses by tab which success windows to chain. An item name equal to the
    /// literal string sets showGiftTips on the success window.
    /// </summary>
    private void ShowBuySuccess(int id)
    {
        bNeedPlayVipEffect = false;
		ShopItem shopItem = ShopManager.instance.GetItem(id);
		bPayUseMoney = shopItem.IsPayUseMoney();
        if(shopItem.name == "成长礼包")
        {
            UIShowSuccessWindow.instance.showGiftTips = true;
        }

        if (activeTabIndex == 0)
        {
            // Finds the position of id in the diamond list and takes the cell at that child index
            // as the start of the VIP bar effect. When id is missing, the first cell is used.
            List<int> shopIDs = ShopManager.instance.GetShopList(activeTabIndex);
            int count = shopIDs.Count;
            int realShopIndex = 0;
            for (int i = 0; i < count; ++i)
            {
                if (shopIDs[i] == id)
                {
                    realShopIndex = i;
                    break;
                }
            }
            GameObject itemCellGameObject = CurrentTable.transform.GetChild(realShopIndex).gameObject;

            VipBar.MoveFrom = itemCellGameObject.GetComponent<UIDiamondItem>().ButtonBuy.transform;
            // With a first-charge gift, the purchase window is followed by the first-charge window
            // and then the VIP effect.
            if (shopItem.bGetFirstChargeGift)
            {
                bNeedPlayVipEffect = true;
                UIShowSuccessWindow.instance.Show(this.gameObject, shopItem.GetShowItems(), ShowFirstChargeAwardDelay);
            }
            else
            {
                UIShowSuccessWindow.instance.Show(this.gameObject, shopItem.GetShowItems(), VipBar.PlayEffect);
            }
            Debug.Log("~~~~~~~~");
        }
        else if (activeTabIndex == 3)
        {
            // On the equipment tab, the item's EquipCurrentWeapon is passed as the window's
            // callback.
            UIShowSuccessWindow.instance.Show(this.gameObject, shopItem.GetShowItems(), shopItem.EquipCurrentWeapon);
        }
        else if (activeTabIndex == 6)
        {
            // On tab 6 only money purchases react, with either the first-charge window then the
            // VIP increase, or the increase alone. No purchase window is shown.
            if(shopItem.IsPayUseMoney())
            {
                if (shopItem.bGetFirstChargeGift)
                {
                    UIShowSuccessWindow.instance.Show(this.gameObject, ShopItem.GetFirstChargeGiftItems(), VipBarIncrease);
                }
                else
                {
                    VipBarIncrease();
                }
            }
        }
        else
        {
            if (shopItem.IsPayUseMoney() && shopItem.bGetFirstChargeGift)
            {
                UIShowSuccessWindow.instance.Show(this.gameObject, shopItem.GetShowItems(), ShowFirstChargeAwardDelay);
            }
            else
            {
                UIShowSuccessWindow.instance.Show(this.gameObject, shopItem.GetShowItems(), VipBarIncrease);
            }
        }
    }
    /// <summary>
    /// Invoke with zero delay runs ShowFirstChargeAward through Unity's scheduler instead of inside
    /// the first window's callback.
    /// </summary>
    private void ShowFirstChargeAwardDelay()
    {
        Invoke("ShowFirstChargeAward", 0);
    }
    private void ShowFirstChargeAward ()
    {
        // bNeedPlayVipEffect is set only on the diamond tab's first-charge path. The other
        // first-charge paths end with VipBarIncrease.
        if (bNeedPlayVipEffect)
        {
            UIShowSuccessWindow.instance.Show(this.gameObject, ShopItem.GetFirstChargeGiftItems(), VipBar.PlayEffect);
        }
        else
        {
            UIShowSuccessWindow.instance.Show(this.gameObject, ShopItem.GetFirstChargeGiftItems(), VipBarIncrease);
        }
    }

    void VipBarIncrease()
    {
        // Only purchases that ShowBuySuccess marked as paid with money raise the VIP bar.
        if ( bPayUseMoney)
        {
            VipBar.ExpIncrease();
        }
    }

    private bool showNow = false;

    private bool bNeedPlayVipEffect = false;

	private bool bPayUseMoney = false;
    #region 
    [SerializeField] private GameObject tabObj;
    [SerializeField] private GameObject shpNameObj;
    
	[SerializeField] private UIShopPayTab	m_shotMsgPayTab;
	[SerializeField] private UIShopPayTab	m_thirdpartyPayTab;
	[SerializeField] private UIShopPayTab	m_curPayTab;
    [SerializeField] private GameObject firstPayObj;
    public UIShopPayTab curPayTab
    {
        get { return m_curPayTab; }
        set { m_curPayTab = value; }
    }
    #endregion

    public UILabel Phone;

    public void SwitchShopIdx( GlobalDef.ShopIndex idx )
    {
		if ( tipObj )
			SafeGameObject.SetActiveSafe( tipObj, false );
		
		ShopManager shopMng = ShopManager.instance;
		// The previous pay tab is unmarked only when SetShopIdex reports a change. The clicked tab
		// marks itself afterwards.
		if ( shopMng.SetShopIdex(idx) && m_curPayTab)
        {
            m_curPayTab.HideSign();
        }
    }

    public void SwitchPayOffLine()
    {
		SwitchShopIdx( GlobalDef.ShopIndex.SHORTMSG );
    }

    public void SwitchPayThirdParty()
    {
		SwitchShopIdx( GlobalDef.ShopIndex.PREFERENTIAL );
    }
}


/// <summary>
/// Payment tab for one shop index. Start marks the tab if it matches ShopManager's current index
/// and makes it uiMng's current tab. OnClick calls SwitchShopIdx first, which may unmark the
/// current tab, and only then ShowSign. So the clicked tab ends up marked even when it was already
/// current.
/// </summary>
public class UIShopPayTab : MonoBehaviour
{
    [SerializeField] private UIShopManager uiMng;
    [SerializeField] private GlobalDef.ShopIndex myPayTypeTabIndex;                     // shotmsg or thirdparty
    [SerializeField] private GameObject mySign;
    [SerializeField] private GameObject title;
    [SerializeField] private UILabel text;

	private Color selectFontColor = new Color(1, 1, 1);
	private Color unselectFontColor = new Color(212f / 255f, 185f / 255f, 182f / 255f);
	private Color selectFontOutlineColor = new Color(142f / 255f, 81f / 255f, 9f / 255f);
	private Color unselectFontOutlineColor = new Color(114f / 255f, 21f / 255f, 7f / 255f);

    void Start()
    {
        if (myPayTypeTabIndex != ShopManager.instance.GetCurShopIndex())
        {
            HideSign();
        }
        else
        {
            ShowSign();
            uiMng.curPayTab = this;
        }
    }

    void Update()
    {

    }

    public void OnClick()
    {
        if (uiMng)
        {
            uiMng.SwitchShopIdx(myPayTypeTabIndex);
            ShowSign();
            uiMng.curPayTab = this;
        }
    }

    public void ShowSign()
    {
        if (mySign) SafeGameObject.SetActiveSafe(mySign, true);
        if (text)
        {
            text.color = selectFontColor;
            text.effectColor = selectFontOutlineColor;
        }
        if (title) SafeGameObject.SetActiveSafe(title, true);
    }

    public void HideSign()
    {
        if (mySign) SafeGameObject.SetActiveSafe(mySign, false);
        if (text)
        {
            text.color = unselectFontColor;
            text.effectColor = unselectFontOutlineColor;
        }
        if (title) SafeGameObject.SetActiveSafe(title, false);
    }
}
