/*
 * Opens main-city windows by tapping MainMenuManager's buttons, after the full
 * Menu-to-DemoMainScene path of SceneTests.MainCity, then checks their contents and where their
 * buttons lead. The first-charge test follows the button's countdown, the award list and the
 * hand-off to the shop's diamond tab. The gift-bag test buys through the host's Pay call, first
 * unpaid and then paid with Host.PayAnswersPaid, and checks the gold added.
 */
using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;

// Screens of the main city reached from the start by a tap on their button: the first charge and the corner gift bag.
public class MainMenuScreenTests
{

	// A tap on the main menu's button of that name; the window it opens.
	static Transform Open(string button, string wndName)
	{
		MainMenuManager.instance.transform.Find(button).gameObject.SendMessage("OnClick");
		// A window can take several steps to open, so the wait allows up to 300.
		Assert.True(TestGame.StepUntil(() => UIManager.instance.isActive(wndName), 300));
		return UIManager.instance.transform.Find(wndName);
	}

	static void Tap(Transform view, string path)
	{
		view.Find(path).gameObject.SendMessage("OnClick");
	}

	[Fact]
	public void TheFirstChargeScreenShowsTodaysAwardAndLeadsToTheDiamondShopAndItsButtonCountsDownUntilTheFirstCharge()
	{
		SceneTests.MainCity();
		UILabel time = MainMenuManager.instance.transform.Find("FirstCharge/Time").GetComponent<UILabel>();
		// The countdown label is filled on a later update. It shows hours, minutes and seconds
		// with two digits each.
		Assert.True(TestGame.StepUntil(() => !string.IsNullOrEmpty(time.text), 30));
		Assert.Matches(@"^\d\d:\d\d:\d\d$", time.text);
		Transform wnd = Open("FirstCharge", "UIFirstCharge");
		// Each award row's name and count labels must give the shop's "name xcount" strings, in
		// the same order.
		Assert.Equal(ShopItem.GetFirstChargeGiftItems().Select(a => a.name + " x" + a.count),
			wnd.Find("Awards/Grid").GetComponentsInChildren<UIBuySuccessItem>().Select(i => i.ItemName.text + " " + i.ItemCount.text));
		Tap(wnd, "Charge");
		Assert.False(wnd.gameObject.activeSelf);
		Assert.True(UIManager.instance.isActive("ShopPanel2"));
		Assert.Equal((int)ShopManager.ListType.Diamond, ShopManager.instance.activeTab);
		// The first charge made (its award given), the countdown stops.
		ShopItem.GiveFirstChargeAward();
		// The label is cleared and the host run for 60 steps, which shows the countdown no longer
		// writes to it once the award is given.
		time.text = "";
		Host.Run(60);
		Assert.Equal("", time.text);
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void TheCornerGiftBagShowsItsGiftsAndPriceIsRefusedWhileTheBillingIsUnpaidAndOnceBoughtShowsItsItemsAndCloses()
	{
		GiftBagTests.OfferABag();
		SceneTests.MainCity();
		Transform wnd = Open(MainMenuManager.instance.Gifts.First(g => g.id == GiftBagTests.BagId).gameObject.name, "GetGiftBagPanel");
		Assert.Equal("Starter", TestGame.Text(wnd, "Bag/Name"));
		Assert.Equal("6 yuan", TestGame.Text(wnd, "Bag/Cost"));
		UIItemGiftCell[] cells = wnd.Find("Gifts/Grid").GetComponentsInChildren<UIItemGiftCell>();
		Assert.Equal(2, cells.Length);
		Assert.Equal(new[] { "1234", "x3" }, cells.Select(c => TestGame.Text(c, "Item/Count")));

		int gold = UserData.instance.gold;
		Tap(wnd, "Bag/Buy");
		// The purchase goes out as a Java call named Pay. While the host answers unpaid, gold
		// stays the same and the bag can still be bought.
		Assert.Contains(Host.JavaCalls, c => c.Method == "Pay");
		Host.Run(3);
		Assert.Equal(gold, (int)UserData.instance.gold);
		Assert.True(GiftBagDataManager.instance.GetGiftBag(GiftBagTests.BagId).CanBuy());

		Host.PayAnswersPaid = true;
		// The first-charge gold award is read before paying because this purchase also adds it, on
		// top of the bag's 1234.
		int award = FirstChargeGiftManager.instance.GetCurItem().gold;
		Tap(wnd, "Bag/Buy");
		Assert.True(TestGame.StepUntil(() => !wnd.gameObject.activeSelf, 300));
		// The success popup opens as a sibling of the closed gift window, with one row for each of
		// the two gifts.
		Transform popup = wnd.parent.Find(UIShowSuccessWindow.PopupName);
		Assert.True(popup.gameObject.activeSelf);
		Assert.Equal(2, popup.GetComponentsInChildren<UIBuySuccessItem>().Length);
		Host.Run(30);
		Assert.Equal(gold + 1234 + award, (int)UserData.instance.gold);
		Assert.Empty(Host.Exceptions);
	}
}
