/*
 * Runs a shop panel that sells a single item on the left and a six-piece equipment set on the
 * right. Start builds the six pieces, registers the panel with ShopManager, and shows or hides the
 * one- and two-button price layouts based on the operator-package flag and the SMS price limit.
 * The buy methods start a ShopManager payment and record the price in vipExp, or in debug-pay mode
 * call ShopManager's grant methods directly. buyWeapon and buyGodEquip equip the pieces, save, add
 * vipExp as VIP experience and show a success window whose close callback is closePanel.
 */
using UnityEngine;
using System.Collections.Generic;

public class BuyGoldEquip : MonoBehaviour {
	private const float LEFT_PRICE_SHORTMSG = 10.0f;
	private const float LEFT_PRICE_THIRDPARTY = 8.0f;
	private const float LEFT_PRICE_THIRDPARTY_IOS = 12.0f;
	private const float RIGHT_PRICE_SHORTMSG = 20.0f;
	private const float RIGHT_PRICE_THIRDPARTY = 16.0f;
	private const float RIGHT_PRICE_THIRDPARTY_IOS = 30.0f;

	
    /// <summary>
    /// The six pieces in fixed slot order: weapon, body, leg, hand, boot, jewelry. buyWeapon reads
    /// index 0 and buyGodEquip reads 0 to 5, so both need Start to have run.
    /// </summary>
    private EquipmentItem[] items;
	[SerializeField] private GameObject oneLeftButtonObj;
	[SerializeField] private UILabel oneLeftPrice;
	[SerializeField] private GameObject twoLeftButtonObj;	
	[SerializeField] private UILabel twoLeftPrice_sm;	
	[SerializeField] private UILabel twoLeftPrice_tp;	
	
	[SerializeField] private GameObject oneRightButtonObj;	
	[SerializeField] private UILabel oneRightPrice;		
	[SerializeField] private GameObject twoRightButtonObj;	
	[SerializeField] private UILabel twoRightPrice_sm;	
	[SerializeField] private UILabel twoRightPrice_tp;		
	/// <summary>
	/// The price of the last payment started here, set by the buy methods and later added as VIP
	/// experience truncated to int, so 8.0 adds 8.
	/// </summary>
	private float vipExp;
	private int E_WEAPON_ID = 650105;
	private int E_BODY_ID = 650106;
	private int E_LEG_ID = 650107;
	private int E_HAND_ID = 650108;
	private int E_BOOT_ID = 650109;
	private int E_JEWELRY_ID = 650110;
	
	// Use this for initialization
	void Start () {
       items = new EquipmentItem[6];
       // Each piece is built from its id, with the other three LocalEquipData arguments set to 0.
       items[0] = new EquipmentItem(new LocalEquipData(E_WEAPON_ID, 0, 0, 0));
       items[1] = new EquipmentItem(new LocalEquipData(E_BODY_ID, 0, 0, 0));
	   items[2] = new EquipmentItem(new LocalEquipData(E_LEG_ID, 0, 0, 0));
	   items[3] = new EquipmentItem(new LocalEquipData(E_HAND_ID, 0, 0, 0));
	   items[4] = new EquipmentItem(new LocalEquipData(E_BOOT_ID, 0, 0, 0));
	   items[5] = new EquipmentItem(new LocalEquipData(E_JEWELRY_ID, 0, 0, 0));
	   
	   ShopManager.instance.LegendaryEquipInstance = this;
	   // Runs before mShotMsgPriceLimit is read below and in buyRight.
	   ShopManager.instance.CheckShotMsgPriceLimit();
	   
	   bool isOPPkg = ShopManager.instance.isOperatorPkg();
	   
		if( oneLeftButtonObj )
			oneLeftButtonObj.SetActiveSafe(isOPPkg);
		if( twoLeftButtonObj )
			twoLeftButtonObj.SetActiveSafe(!isOPPkg);
		
		// Right side: the two-button layout shows only outside an operator package when the limit
		// is at least 20. With a limit of 15, 20 > 15 makes isOverLimit false, so only the
		// one-button layout shows. With a limit of 30, isOverLimit stays true.
		bool isOverLimit = !isOPPkg;
		if (isOverLimit && RIGHT_PRICE_SHORTMSG > ShopManager.instance.mShotMsgPriceLimit)
			isOverLimit = false;
	   
		if( oneRightButtonObj )
			oneRightButtonObj.SetActiveSafe(!isOverLimit);
		if( twoRightButtonObj )
			twoRightButtonObj.SetActiveSafe(isOverLimit);
	   
		// The one-button label uses the same test as buyRight. A limit of 15 shows the third-party
		// price 16 and a limit of 30 shows 20, though in that case the button is hidden.
		if (isOPPkg == false && oneRightPrice)
		{
			if (RIGHT_PRICE_SHORTMSG > ShopManager.instance.mShotMsgPriceLimit)
			{
				oneRightPrice.text = string.Format(
					TextDataManager.GetText("UI_TEXT_RMB",null,TextDataManager.LANGUAGE.DEFAULT),
					RIGHT_PRICE_THIRDPARTY);
			}
			else
			{
				oneRightPrice.text = string.Format(
					TextDataManager.GetText("UI_TEXT_RMB",null,TextDataManager.LANGUAGE.DEFAULT),
					RIGHT_PRICE_SHORTMSG);
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Left purchase through the first entry of PayTypes at the SMS price; buyLeftThirdparty uses
	/// UserPayWays at the third-party price instead.
	/// </summary>
	public void buyLeft () {
		if(!ShopManager.instance.PayDebug) {
		    string paychose1 = ShopManager.instance.PayTypes[0];
		    ShopManager.instance.Pay(""+GlobalData.PAY_ID_LEGENDARY_WEAPON,"龙鳞",LEFT_PRICE_SHORTMSG,1,paychose1,"9","TOOL9","9","9",GlobalData.SHOP_ITEM_CHANNELBILLING_LEGENDARY_WEAPON, null);
		    this.vipExp = LEFT_PRICE_SHORTMSG;
		}
		else{
			ShopManager.instance.GetLegendaryWeapon();
		}
	}
	
	public void buyLeftThirdparty () {
		if(!ShopManager.instance.PayDebug) {
		    string paychose1 = ShopManager.instance.UserPayWays;
		    ShopManager.instance.Pay(""+GlobalData.PAY_ID_LEGENDARY_WEAPON,"龙鳞",LEFT_PRICE_THIRDPARTY,1,paychose1,"9","TOOL9","9","9",GlobalData.SHOP_ITEM_CHANNELBILLING_LEGENDARY_WEAPON, null);
		    this.vipExp = LEFT_PRICE_THIRDPARTY;   
		}
		else{
			ShopManager.instance.GetLegendaryWeapon();
		}
	}
	
	public void buyRight () {
		if(!ShopManager.instance.PayDebug) {
			bool isOPPkg = ShopManager.instance.isOperatorPkg();
			// Repeats the test from Start, so the price charged matches the one-button label.
			// Below the limit it pays 16 through UserPayWays, otherwise 20 through PayTypes[0].
			if (isOPPkg == false && RIGHT_PRICE_SHORTMSG > ShopManager.instance.mShotMsgPriceLimit)
			{
				string paychose1 = ShopManager.instance.UserPayWays;
			    ShopManager.instance.Pay(""+GlobalData.PAY_ID_LEGENDARY_EQUIP,"龙鳞套装",RIGHT_PRICE_THIRDPARTY,1,paychose1,"10","TOOL10","10","10",GlobalData.SHOP_ITEM_CHANNELBILLING_LEGENDARY_EQUIP, null);
			    this.vipExp = RIGHT_PRICE_THIRDPARTY;				
			}
			else
			{
				string paychose1 = ShopManager.instance.PayTypes[0];
			    ShopManager.instance.Pay(""+GlobalData.PAY_ID_LEGENDARY_EQUIP,"龙鳞套装",RIGHT_PRICE_SHORTMSG,1,paychose1,"10","TOOL10","10","10",GlobalData.SHOP_ITEM_CHANNELBILLING_LEGENDARY_EQUIP, null);
			    this.vipExp = RIGHT_PRICE_SHORTMSG;
			}
		}
		else{
			ShopManager.instance.GetLegendaryEquip();
		}
	}
	
	public void buyRightThirdparty () {
		if(!ShopManager.instance.PayDebug) {
			string paychose1 = ShopManager.instance.UserPayWays;
		    ShopManager.instance.Pay(""+GlobalData.PAY_ID_LEGENDARY_EQUIP,"龙鳞套装",RIGHT_PRICE_THIRDPARTY,1,paychose1,"10","TOOL10","10","10",GlobalData.SHOP_ITEM_CHANNELBILLING_LEGENDARY_EQUIP, null);
		    this.vipExp = RIGHT_PRICE_THIRDPARTY;
		}
		else{
			ShopManager.instance.GetLegendaryEquip();
		}
	}
	
	/// <summary>
	/// Used as the success window's close callback. It hides the panel, shows the VIP success
	/// display, then writes BI event 4.
	/// </summary>
	public void closePanel () {
		gameObject.SetActive(false);
		updateVIP();
		MonoInstancePool.getInstance<GuideLocalData>().writeGodEquipBI(4);
	}
	
	public void buyWeapon() {
		List<SuccessItem> items = new List<SuccessItem>();		
		SuccessItem weapon = new SuccessItem(this.items[0].icon, this.items[0].name , 1,SuccessItem.AtlasType.Equipment);
		items.Add(weapon);
		// The panel's parent is passed to the window, and closePanel is only called when the
		// window closes.
		UIShowSuccessWindow.instance.Show(this.transform.parent.gameObject, items.ToArray(), closePanel);

        HeroData data = MonoInstancePool.getInstance<HeroManager>().getMainHero();
        // SwitchItem's return value from equipping the weapon is kept in the guide data's weapon
        // field.
        MonoInstancePool.getInstance<GuideLocalData>().item_WEAPON = data.equipmentList.SwitchItem(this.items[0]);
        MonoInstancePool.getInstance<HeroManager>().saveMainHero();
        // Saves the hero and bag type 1 before VIP experience and the purchase flag are recorded.
        MonoInstancePool.getInstance<BagManager>().saveByType(1);
		UserData.instance.addVipExp((int)this.vipExp);
		MonoInstancePool.getInstance<GuideLocalData>().writeGodEquipBI(2);
		// Sets the bought flag both in UserData and in PlayerPrefsX, under the key at index 77 of
		// UserProName.
		MonoInstancePool.getInstance<UserData>().buyGoldEquip_1 = 1;
		PlayerPrefsX.SetInt(UserDataDef.UserProName[77],1);
		
		// The main menu is looked up by type and may be absent, so refreshing its gift icon and
		// model is skipped when it is null.
		MainMenuManager mainmenu = (MainMenuManager)FindObjectOfType(typeof(MainMenuManager));
        if( mainmenu != null )
        {
            mainmenu.refreshGiftIcon();
            mainmenu.refreshModel();
        }		
	}
	
	/// <summary>
	/// Like buyWeapon, but for all six pieces. It writes BI event 3 and sets the second purchase
	/// flag under key index 78.
	/// </summary>
	public void buyGodEquip() {
		List<SuccessItem> items = new List<SuccessItem>();	
		for (int i = 0; i < 6; ++i) {
			SuccessItem weapon = new SuccessItem(this.items[i].icon, this.items[i].name , 1,SuccessItem.AtlasType.Equipment);
			items.Add(weapon);
		}
		UIShowSuccessWindow.instance.Show(this.transform.parent.gameObject, items.ToArray(), closePanel);

        HeroData data = MonoInstancePool.getInstance<HeroManager>().getMainHero();
		var guide_data = MonoInstancePool.getInstance<GuideLocalData>();
        // Each slot's SwitchItem result goes to the matching guide-data field, in the same order
        // as the items array.
        guide_data.item_WEAPON = data.equipmentList.SwitchItem(this.items[0]);
        guide_data.item_BODY = data.equipmentList.SwitchItem(this.items[1]);
        guide_data.item_LEG = data.equipmentList.SwitchItem(this.items[2]);
        guide_data.item_HAND = data.equipmentList.SwitchItem(this.items[3]);
        guide_data.item_BOOT = data.equipmentList.SwitchItem(this.items[4]);
        guide_data.item_JEWELRY = data.equipmentList.SwitchItem(this.items[5]);
        MonoInstancePool.getInstance<HeroManager>().saveMainHero();
        MonoInstancePool.getInstance<BagManager>().saveByType(1);
		UserData.instance.addVipExp((int)this.vipExp);
		MonoInstancePool.getInstance<GuideLocalData>().writeGodEquipBI(3);
		MonoInstancePool.getInstance<UserData>().buyGoldEquip_2 = 1;
		PlayerPrefsX.SetInt(UserDataDef.UserProName[78],1);
		
		MainMenuManager mainmenu = (MainMenuManager)FindObjectOfType(typeof(MainMenuManager));
        if( mainmenu != null )
        {
            mainmenu.refreshGiftIcon();
            mainmenu.refreshModel();
        }
	}
	
	private void updateVIP() {
		VipDataManager.instance.showBuyVipSuccess();
	}
}
