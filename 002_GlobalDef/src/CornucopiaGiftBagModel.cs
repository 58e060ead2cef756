// The cornucopia bag of the shop: once a day, pay PRICE diamonds and get AWARD_DIAMOND back.
using System.Collections.Generic;

public class CornucopiaGiftBagModel
{
	public readonly int PRICE = 200;
	public readonly int AWARD_DIAMOND = 300;

	public bool bDailyBought = false;

	public static CornucopiaGiftBagModel instance
	{
		get { return ShopManager.instance.cornucopiaGiftBag; }
	}

	public void ReadData()
	{
		string key = UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_CORNUCOPIA_DAILY_BOUGHT];
		// A missing key counts as not bought, so a new profile can buy the bag on its first day.
		bDailyBought = PlayerPrefsX.hasKey(key) && PlayerPrefsX.GetBool(key);
	}

	public void SaveData()
	{
		PlayerPrefsX.SetBool(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_CORNUCOPIA_DAILY_BOUGHT], bDailyBought);
		GlobalFunc.SaveData();
	}

	/// <summary>
	/// Clears today's purchase, saves it and marks the shop dirty so the bag shows as buyable
	/// again.
	/// </summary>
	public void Reset()
	{
		bDailyBought = false;
		SaveData();
		ShopManager.instance.isDirty = true;
	}

	/// <summary>
	/// Refuses with a tip when the bag was already bought today or the diamonds are under PRICE;
	/// otherwise it takes PRICE and gives AWARD_DIAMOND back, so 250 diamonds become 50 and then
	/// 350, a net gain of 100.
	/// </summary>
	public void Buy()
	{
		if (bDailyBought)
		{
			UITipManager.instance.ShowNormal("Tip_BuyFail");
			return;
		}
		if (UserData.instance.getMoney((int)GlobalDef.MoneyType.MONEY_DIAMOND) < PRICE)
		{
			UITipManager.instance.ShowMoneyNotEnough("Tip_NoDiamond", GlobalDef.MoneyType.MONEY_DIAMOND);
			return;
		}
		UserData.instance.subMoney(GlobalDef.MoneyType.MONEY_DIAMOND, PRICE);
		AndroidScript.instance.onPurchase(TextDataManager.GetText("SHOP_CORNUCOPIA_NAME", null, TextDataManager.LANGUAGE.CN), "1", PRICE.ToString());
		UserData.instance.addMoney((int)GlobalDef.MoneyType.MONEY_DIAMOND, AWARD_DIAMOND, UDStatistics.DataKey.GemByJBPGift);
		// The flag is saved before the success window opens, so a second Buy on the same day is
		// refused.
		bDailyBought = true;
		SaveData();
		ShopManager.instance.isDirty = true;

		List<SuccessItem> items = new List<SuccessItem>();
		items.Add(new SuccessItem("ui_mon_yuanbao1", TextDataManager.GetText("UI_TEXT_ITEM_NAME_DIAMOND"), AWARD_DIAMOND));
		UIShowSuccessWindow.instance.Show(UIShopManager.Instance.gameObject, items.ToArray());
	}
}
