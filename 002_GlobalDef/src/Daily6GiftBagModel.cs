// The daily 6-yuan bag: bought with real money once a day (GlobalData.PAY_ID_DAILY6_GIFT_BAG); the payment callback grants it through BuySuccess.
using System.Collections.Generic;

public class Daily6GiftBagModel
{
	/// <summary>
	/// PRICE is also the VIP experience granted on success.
	/// </summary>
	public readonly int PRICE = 6;
	public readonly int awardDiamond = 60;
	public readonly int awardGold = 20000;
	public const int AWARD_MATERIAL_ID = 510004;
	public const int AWARD_MATERIAL_NUM = 2;

	public bool bDailyBought = false;

	public static Daily6GiftBagModel instance
	{
		get { return ShopManager.instance.daily6GiftBag; }
	}

	public void ReadData()
	{
		string key = UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_6GIFT_DAILY_BOUGHT];
		bDailyBought = PlayerPrefsX.hasKey(key) && PlayerPrefsX.GetBool(key);
	}

	public void SaveData()
	{
		PlayerPrefsX.SetBool(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_6GIFT_DAILY_BOUGHT], bDailyBought);
		GlobalFunc.SaveData();
	}

	public void Reset()
	{
		bDailyBought = false;
		SaveData();
		ShopManager.instance.isDirty = true;
	}

	/// <summary>
	/// Payment callback: it ends the paying state first, even for a repeat call, which then grants
	/// nothing because the day's flag is already set.
	/// </summary>
	public void BuySuccess()
	{
		ShopManager.instance.isPaying = false;
		if (bDailyBought)
		{
			return;
		}
		// The flag is saved before any award is added, so a second call on the same day returns
		// early.
		bDailyBought = true;
		SaveData();
		UserData.instance.addVipExp(PRICE);
		UserData.instance.addMoney((int)GlobalDef.MoneyType.MONEY_DIAMOND, awardDiamond, UDStatistics.DataKey.GemByDaily6Gift);
		UserData.instance.addMoney((int)GlobalDef.MoneyType.MONEY_GOLD, awardGold, UDStatistics.DataKey.GoldByDaily6Gift);
		// Builds the material item with a count of AWARD_MATERIAL_NUM, adds it to the material bag
		// and then saves that bag.
		BaseItem material = GlobalFunc.createItemByType(GlobalDef.UD_PRICE_TYPE_MATERIAL, AWARD_MATERIAL_ID);
		material.haveNum = AWARD_MATERIAL_NUM;
		BagManager.instance.getBagByType(GlobalDef.UD_PRICE_TYPE_MATERIAL).addItem(material, UDStatistics.DataKey.ItemByShop);
		BagManager.instance.saveByType(GlobalDef.UD_PRICE_TYPE_MATERIAL);
		ShopManager.instance.isDirty = true;

		// Lists the three awards for the success window in the order diamond, gold, material.
		List<SuccessItem> items = new List<SuccessItem>();
		items.Add(new SuccessItem("ui_mon_yuanbao1", TextDataManager.GetText("UI_TEXT_ITEM_NAME_DIAMOND"), awardDiamond));
		items.Add(new SuccessItem("ui_mon_yinliang1", TextDataManager.GetText("UI_TEXT_ITEM_NAME_GOLD"), awardGold));
		items.Add(new SuccessItem(StaticMaterial.Instance().getStr(AWARD_MATERIAL_ID, "icon"), StaticMaterial.Instance().getStr(AWARD_MATERIAL_ID, "name"), AWARD_MATERIAL_NUM));
		// The awards are granted whether or not the shop screen exists; only the success window
		// needs it.
		if (UIShopManager.Instance != null)
		{
			UIShowSuccessWindow.instance.Show(UIShopManager.Instance.gameObject, items.ToArray());
		}
	}
}
