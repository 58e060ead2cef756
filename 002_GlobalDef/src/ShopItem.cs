/*
 * Describes one shop entry, with most of its values held in anti-cheat obscured types, and applies
 * a purchase of it. Run records the daily purchase count and, for money payments, adds VIP
 * experience and any first-charge reward, then grants the goods by itemType. GetShowItems lists
 * what to display afterwards, reading the itemShowCount that Run sets for diamonds. A bought
 * weapon is kept in a field so that EquipCurrentWeapon can later equip that same instance after a
 * confirm dialog. Static helpers grant and list the first-charge reward, and RunLevelUpGift pays
 * diamonds when the player reaches a stored level threshold that then moves up by 5.
 */
using UnityEngine;
using System.Collections.Generic;

public class ShopItem {
	public int itemShowCount = 0;	//itemCount是基本的物体数量，itemShowCount是用于显示的itemCount加上赠品的数量
	public int itemMax;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt id = 0;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt itemId = 0;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredString name = string.Empty;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredString name_TW = string.Empty;
	public ShopItemType itemType = ShopItemType.None;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt itemCount = 0;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredString itemDesc = string.Empty;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredString itemDesc_TW = string.Empty;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat cost = 0;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat cost2 = 0;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat costThirdparty = 0;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat vipExp = 0;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredLong timeEnd = 0;
	public CostType costType = CostType.Money;
	public string icon = string.Empty;
	public int markType = 0;
	public string markTxt = string.Empty;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat originalPrice = 0;
	public bool bTimeLimit = false;//是否时间限购

	/// <summary>
	/// Channel ids and codes: GiftBagDataManager.GetData sets the four ids from the bag's cost, and
	/// cocospay is the value GetGiftBagIDByCocopay matches against.
	/// </summary>
	public string ctId = string.Empty;
	public int cmId = 0;
	public int mmId = 0;
	public int cuId = 0;
	public string iap = string.Empty;
	public string cocospay = string.Empty;

	/// <summary>
	/// Weapon created by the last Run of a Weapon item. AddEquipToBody equips this instance, so it
	/// stays null until Run has handled a weapon.
	/// </summary>
	private EquipmentItem equip = null;

	/// <summary>
	/// Reset at the start of each Run and set only when that purchase triggers the first-charge
	/// reward.
	/// </summary>
	public bool bGetFirstChargeGift = false;

	public ShopItem() {
	}
	
	/// <summary>
	/// Returns the TW text when that language is active and the default text otherwise; GetDesc
	/// follows the same rule.
	/// </summary>
	public string GetName() {
		if (TextDataManager.IsCurrentLanguageTW())
			return name_TW;
		else
			return name;
	}
	
	public string GetDesc() {
		if (TextDataManager.IsCurrentLanguageTW())
			return this.itemDesc_TW;
		else
			return this.itemDesc;
	}

	/// <summary>
	/// Maps markType 1 to 5 to text keys, with 5 mapping to shop_14 ahead of the others. Any other
	/// value, including the default 0, gives an empty string.
	/// </summary>
	public string GetMarkName() {
		switch (this.markType) {
		case 1:
			return "shop_15";
		case 2:
			return "shop_16";
		case 3:
			return "shop_17";
		case 4:
			return "shop_18";
		case 5:
			return "shop_14";
		}
		return string.Empty;
	}

	/// <summary>
	/// Only these four payment types count as real money; the other types skip VIP experience and
	/// the first-charge reward in Run.
	/// </summary>
	public bool IsPayUseMoney() {
		return this.costType == CostType.Money || this.costType == CostType.Thirdparty || this.costType == CostType.Alipay
			|| this.costType == CostType.Wechatpay;
	}
	
	public virtual void Run() {
		// The daily count and the dirty flag are updated for every item type before any goods are
		// granted.
		bGetFirstChargeGift = false;


		//限购次数
		ShopManager.instance.AddDailyBoughtCount ((int)id, 1);
		ShopManager.instance.SaveDailyBoughtCount();
		ShopManager.instance.isDirty = true;
		
		//vip
		if (IsPayUseMoney()) {
			UserData.instance.addVipExp((int)vipExp);
			RunFirstChargeAward();
        }

		

		// The diamond total starts from itemCount and is doubled once while the first-charge
		// activity is on and the shop's double-award flag is set. The flag is then cleared and
		// saved, so a later purchase of 60 diamonds shows and adds 60 rather than 120.
		if (itemType == ShopItemType.Diamond) {
			this.itemShowCount = this.itemCount;
			if (ActivityDataManager.getInstance().checkFirstChargeActivity() && ShopManager.instance.IsFirstChargeForDiamondDoubleAward) {
				this.itemShowCount += this.itemCount;
				ActivityDataManager.getInstance().updateFirstChargeActivity();
				ShopManager.instance.IsFirstChargeForDiamondDoubleAward = false;
				LocalData.instance().saveDataByType(GlobalDef.UserPro.PRO_SHOP_FIRST_CHARGE_FOR_DIAMOND_DOUBLE_AWARD);
			}
		
			UserData.instance.addMoney((int)GlobalDef.MoneyType.MONEY_DIAMOND, this.itemShowCount,UDStatistics.DataKey.GemByShop);
		} else if (itemType == ShopItemType.Gold) {
			UserData.instance.addMoney((int)GlobalDef.MoneyType.MONEY_GOLD, this.itemCount, UDStatistics.DataKey.GoldByShop);
		} else if(itemType == ShopItemType.GiftBag){
			
		} else if(itemType == ShopItemType.Weapon)
		{
            // The weapon is stored in equip before it goes into the bag, so a later
            // EquipCurrentWeapon confirm equips this same item.
            equip = new EquipmentItem(new LocalEquipData((int)itemId, 0, 0, 0));
			AddEquipToBag(equip);
			ShopManager.instance.isDirty = true;

          
		} 
		else if(itemType == ShopItemType.Material){
			// Ids in the potion table are medicines: the three function medicine ids go to the
			// medicine store and other potion ids go to the experience medicine store, each saved
			// right after. Ids not in that table become a bag item of type 2 with itemCount
			// copies.
			bool havePotion = StaticPotion.Instance().HasData((int)itemId);
			if(havePotion)						
			{
				if(itemId == GlobalData.FUNCTION_MEDICINE_ID[0] || itemId == GlobalData.FUNCTION_MEDICINE_ID[1] || itemId == GlobalData.FUNCTION_MEDICINE_ID[2])
				{
					UserData.instance.AddMedicineByID((int)itemId,(int)itemCount);
					UserData.instance.SaveMedicineData();
				}
				else
				{
					UserData.instance.AddExpMedicine((int)itemId, (int)itemCount);
					UserData.instance.SaveExpMedicineData();
				}
			}else
			{
				BaseItem baseItem = GlobalFunc.createItemByType(2, (int)itemId);
				baseItem.haveNum = this.itemCount;
				
				BagStruct myBag = BagManager.instance.getBagByType(2);
				myBag.addItem((BaseItem)baseItem,UDStatistics.DataKey.ItemByShop);
				BagManager.instance.saveByType(2);
			}
		}
		else if (itemType == ShopItemType.GodGeneral) {
			// Draws and saves the hero, then refreshes the hero detail window only if it is open.
			HeroManager.instance.DrawOneGeneral((int)itemId);
			HeroManager.instance.saveGeneralHero();
			if(UIGeneralDesc.Instance!=null)
				UIGeneralDesc.Instance.RefreshUI();
		}
		else if (itemType == ShopItemType.Fashion) {
			// The fashion is granted and worn in the same step.
			FashionManager.instance.DoGet((int)itemId);
			FashionManager.instance.DoDress((int)itemId);
			if(UIFashionDesc.Instance!=null)
				UIFashionDesc.Instance.RefreshUI();

		}
	}

	/// <summary>
	/// Does nothing for non-weapon items. Otherwise it asks for confirmation and runs
	/// AddEquipToBody on accept, which relies on the equip field set by Run.
	/// </summary>
	public void EquipCurrentWeapon() {
		if (itemType != ShopItemType.Weapon)
			return;
        UITipManager.instance.ShowAreYouSure(null, "Tip_EquipNow", new UITipManager.DelOnClick(AddEquipToBody), null);
	}

    /// <summary>
    /// Static so that GiveFirstChargeAward can use it as well; equipment bag 1 is saved right after
    /// the add.
    /// </summary>
    private static void AddEquipToBag(EquipmentItem myEquip)
    {
        BagManager.instance.getEquipmentBag().AddItem(myEquip);
        BagManager.instance.saveByType(1);//Equipment
    }

    private void AddEquipToBody()
    {
        // Switches the weapon onto the main hero and recomputes properties and fight value before
        // saving the hero and the equipment bag, so the saved state includes the new gear.
        HeroData myHero = HeroManager.instance.getMainHero();
        myHero.equipmentList.SwitchItem(this.equip, true);   //穿戴新装备
        HeroManager.instance.getMainHero().refreshProperty();
        HeroManager.instance.getMainHero().calcFight();
        HeroManager.instance.saveMainHero();
		BagManager.instance.saveByType(1);//Equipment
    }
	
	/// <summary>
	/// Virtual; the base entry is always purchasable.
	/// </summary>
	public virtual bool CanBuy() {
		return true;
	}
	
	/// <summary>
	/// Builds the result list by itemType: GiftBag and Fashion give an empty array, and Diamond
	/// shows itemShowCount, so it must run after Run to show the doubled amount. Weapon and
	/// unlisted types use the icon field.
	/// </summary>
	public virtual SuccessItem[] GetShowItems() {
		List<SuccessItem> showlist = new List<SuccessItem>();
		switch (this.itemType) {
		case ShopItemType.GiftBag: {
				break;
			}
		case ShopItemType.Diamond: {
				SuccessItem item = new SuccessItem("ui_mon_yuanbao1", GetName(), this.itemShowCount, SuccessItem.AtlasType.Default);
				showlist.Add(item);
				break;
			}
		case ShopItemType.Gold: {
				SuccessItem item = new SuccessItem("ui_mon_yinliang1", GetName(), this.itemCount, SuccessItem.AtlasType.Default);
				showlist.Add(item);
				break;
			}
		case ShopItemType.Material: {
				string icon = "duanzaoshi_04";
				bool havePotion = StaticPotion.Instance().HasData((int)itemId);
				if(havePotion)
					icon = StaticPotion.Instance().getStr((int)itemId, "icon");
				SuccessItem item = new SuccessItem(icon, GetName(), this.itemCount, SuccessItem.AtlasType.Default);
				showlist.Add(item);
				break;
			}
		case ShopItemType.GodGeneral: {
				string icon = StaticHero.Instance().getStr((int)itemId, "icon");
				SuccessItem item = new SuccessItem(icon, GetName(), this.itemCount, SuccessItem.AtlasType.Hero);
				showlist.Add(item);
				break;
			}
		case ShopItemType.Fashion: {
				break;
			}
		case ShopItemType.Weapon: {
				SuccessItem item = new SuccessItem(icon, GetName(), this.itemCount, SuccessItem.AtlasType.Equipment);
				showlist.Add(item);
				break;
			}
		default:
			{
				SuccessItem item = new SuccessItem(icon, GetName(), this.itemCount, SuccessItem.AtlasType.Default);
				showlist.Add(item);
				break;
			}
		}
		return showlist.ToArray();

	}

	/// <summary>
	/// Reads bFirstCharge before GiveFirstChargeAward clears it; swapping the two calls would leave
	/// bGetFirstChargeGift false.
	/// </summary>
	protected void RunFirstChargeAward()
	{
		//如果首冲
		if (FirstChargeGiftManager.instance.bFirstCharge)
		{
			bGetFirstChargeGift = true;
		}

		GiveFirstChargeAward ();
	}

	/// <summary>
	/// Clears and saves the first-charge flag before granting, so a repeat call grants nothing. It
	/// then adds the current award's hero, weapon, material, diamonds and gold, and refreshes the
	/// main menu gift icon.
	/// </summary>
	public static void GiveFirstChargeAward()
	{
		if (FirstChargeGiftManager.instance.bFirstCharge)
		{
			FirstChargeGiftManager.instance.bFirstCharge = false;
			FirstChargeGiftManager.instance.SaveData();
			
			FirstChargeGiftAwardItem item = FirstChargeGiftManager.instance.GetCurItem();
			HeroManager.instance.DrawOneGeneral(item.heroID);
			HeroManager.instance.saveGeneralHero();
			
			EquipmentItem equip = new EquipmentItem(new LocalEquipData(item.weaponID, 0, 0, 0));
			AddEquipToBag(equip);
			
			BaseItem baseItem = GlobalFunc.createItemByType(2, item.materialID);
			baseItem.haveNum = item.materialNum;
			
			BagStruct myBag = BagManager.instance.getBagByType(2);
			myBag.addItem((BaseItem)baseItem,UDStatistics.DataKey.ItemByShop);
			BagManager.instance.saveByType(2);
			
			UserData.instance.addMoney((int)GlobalDef.MoneyType.MONEY_DIAMOND, item.diamond,UDStatistics.DataKey.GemByOther );
			UserData.instance.addMoney((int)GlobalDef.MoneyType.MONEY_GOLD, item.gold,UDStatistics.DataKey.GoldByOther );
			
			MainMenuManager.instance.refreshGiftIcon();
		}
	}

	/// <summary>
	/// Lists the same five rewards that GiveFirstChargeAward grants, in the same order, for
	/// display; it does not check bFirstCharge.
	/// </summary>
	public static SuccessItem[] GetFirstChargeGiftItems() {
		FirstChargeGiftAwardItem itemData = FirstChargeGiftManager.instance.GetCurItem();
		List<SuccessItem> showlist = new List<SuccessItem>();

		string heroIcon = StaticHero.Instance().getStr(itemData.heroID, "icon");
		string name = TextDataManager.GetStrFromStaticData (StaticHero.Instance (), itemData.heroID, "name");
		SuccessItem itemHero = new SuccessItem (heroIcon, name, 1, SuccessItem.AtlasType.Hero);
		showlist.Add (itemHero);

		string weaponIcon = StaticEquipment.Instance().getStr(itemData.weaponID, "icon");
		string weaponName = TextDataManager.GetStrFromStaticData (StaticEquipment.Instance (), itemData.weaponID, "name");
		SuccessItem itemWeapon = new SuccessItem(weaponIcon, weaponName, 1, SuccessItem.AtlasType.Equipment);
		showlist.Add(itemWeapon);

		string materialIcon = StaticMaterial.Instance().getStr(itemData.materialID, "icon");
		string materialName = StaticMaterial.Instance().getStr(itemData.materialID, "name");
		SuccessItem itemMaterial = new SuccessItem(materialIcon, materialName, (int)itemData.materialNum, SuccessItem.AtlasType.Default);
		showlist.Add(itemMaterial);
		
		SuccessItem itemDiamond = new SuccessItem("ui_mon_yuanbao1", TextDataManager.GetText("UI_TEXT_ITEM_NAME_DIAMOND", null, TextDataManager.LANGUAGE.DEFAULT), (int)itemData.diamond, SuccessItem.AtlasType.Default);
		showlist.Add(itemDiamond);
		
		SuccessItem itemGold = new SuccessItem("ui_mon_yinliang1", TextDataManager.GetText("UI_TEXT_ITEM_NAME_GOLD", null, TextDataManager.LANGUAGE.DEFAULT), (int)itemData.gold, SuccessItem.AtlasType.Default);
		showlist.Add(itemGold);
		
		return showlist.ToArray();
	}

	/// <summary>
	/// Compares the level with a stored threshold; when the threshold is reached, it raises it by 5
	/// and adds 850 diamonds. With threshold 10 and level 12 the threshold becomes 15, and each
	/// call advances it by only one step of 5.
	/// </summary>
	public void RunLevelUpGift(int level)
	{
		int nextLevel = PlayerPrefsX.GetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_LEVEL_UP_GIFT_LEVEL]);
		if(level >= nextLevel)
		{
			
			nextLevel += 5;
			PlayerPrefsX.SetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_LEVEL_UP_GIFT_LEVEL], nextLevel);
			UserData.instance.addMoney((int)GlobalDef.MoneyType.MONEY_DIAMOND, 850,UDStatistics.DataKey.GemByShop);
		}
	}
	
	/// <summary>
	/// Passes RunLevelUpGift to the main hero's LoginEventOnLevel as a callback that takes the
	/// level.
	/// </summary>
	public void LoginLevelUpGift()
	{
		HeroData heroData = HeroManager.instance.getMainHero();
		heroData.LoginEventOnLevel(RunLevelUpGift);
	}
}
