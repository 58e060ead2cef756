/*
 * Runs the gift-bag path against the test servers. OfferABag adds one bag to the game server
 * before login. LoggedInWithABag then waits until the data manager holds that bag, and each test
 * either reads the bag from the data manager and the shop, or buys it through ShopManager.Buy and
 * the pay-way picker. Gold and stone counts are taken before and after a purchase, so the
 * billing's answer can be checked to the unit. The cornucopia test pins the server clock, then
 * moves it a day so the daily check resets the daily flag.
 */
using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;

// Gift bags: the server's list reaches the shop, a bag is bought through the billing, the cornucopia once a day for diamonds.
public class GiftBagTests
{
	/// <summary>
	/// Gift id 7 from OfferABag becomes 107 here.
	/// </summary>
	internal const int BagId = 100 + 7;	// the manager offsets server ids by 100
	/// <summary>
	/// Set after the first AddGiftBag, so later OfferABag calls in the same process leave the game
	/// server with one copy of the bag.
	/// </summary>
	static bool offered;

	/// <summary>
	/// Read fresh from the profile on each use, so values taken before and after a purchase can be
	/// compared.
	/// </summary>
	static int Gold { get { return UserData.instance.getMoney((int)GlobalDef.MoneyType.MONEY_GOLD); } }
	static int Diamonds { get { return UserData.instance.getMoney((int)GlobalDef.MoneyType.MONEY_DIAMOND); } }

	// The server offers one bag (1234 gold and 3 forge stones for 6 yuan) before the game logs in and asks for its list.
	internal static void OfferABag()
	{
		Scenes.StartServers();
		if (!offered)
		{
			// Both prices are 6; the paid test expects vip exp to rise by this 6.
			var gift = new VitServer.Gift { id = 7, title = "Starter", info = "Gold and stones", iconId = "LB_01", price_0 = 6, price_1 = 6, cocospay = "gift7", iap = "" };
			// The 1234 gold line the paid test expects to arrive.
			gift.gift.Add(new VitServer.Item { type = 8, item = 1, number = 1234 });
			// The stone line, template 510001 in a bag of type 2, which is what Stones() counts.
			gift.gift.Add(new VitServer.Item { type = 2, item = 510001, number = 3 });
			Scenes.gameServer.AddGiftBag(gift);
			offered = true;
		}
	}

	static void LoggedInWithABag()
	{
		OfferABag();
		ShopTests.LoggedIn();
		// Steps up to 300 frames until the bag appears in the manager; the assert fails the test
		// if the list never arrives.
		Assert.True(TestGame.StepUntil(() => GiftBagDataManager.instance.GetGiftBag(BagId) != null, 300));
	}

	// With no pay way kept yet, the billing first asks for one: the player taps the first.
	static void PickPayWay()
	{
		// Only active rows count, so hidden pay-way items left in the scene are never tapped.
		UIPayTypeItem way = GameObject.FindObjectsOfType<UIPayTypeItem>().First(i => i.gameObject.activeInHierarchy);
		way.SendMessage("OnClick");
	}

	static int Stones()
	{
		// The bag serializes as a flat id,count,id,count array. The loop reads pairs, ignores an
		// odd trailing entry, and returns 0 when 510001 is absent.
		int[] pairs = BagManager.instance.getBagByType(2).serializeArrData();
		for (int i = 0; i + 1 < pairs.Length; i += 2)
			if (pairs[i] == 510001)
				return pairs[i + 1];
		return 0;
	}

	[Fact]
	public void AGiftBagFromTheServersListArrivesInTheShopsGiftList()
	{
		LoggedInWithABag();
		GiftBagModel bag = GiftBagDataManager.instance.GetGiftBag(BagId);
		Assert.Equal("Starter", bag.name);
		Assert.Equal(2, bag.Gifts.Count);
		Assert.True(bag.CanBuy());
		Assert.Contains(BagId, GiftBagDataManager.instance.GiftIdList);
		Assert.Contains(BagId, ShopManager.instance.GetShopList((int)ShopManager.ListType.GiftBag));
		// The shop hands out the very model object the data manager holds, not a copy.
		Assert.Same(bag, ShopManager.instance.GetItem(BagId));
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void AGiftBagTheBillingRefusesGivesNothing()
	{
		LoggedInWithABag();
		int gold = Gold, stones = Stones();
		ShopManager.instance.Buy(BagId);
		// Host.PayAnswersPaid is not set here, unlike in the paid test, so after the Pay call the
		// billing's answer leaves gold, stones and the bag's offer unchanged.
		PickPayWay();
		Assert.Contains(Host.JavaCalls, c => c.Method == "Pay");
		Host.Run(3);
		Assert.False(ShopManager.instance.isPaying);
		Assert.Equal(gold, Gold);
		Assert.Equal(stones, Stones());
		Assert.True(GiftBagDataManager.instance.GetGiftBag(BagId).CanBuy());
		Assert.Contains(BagId, GiftBagDataManager.instance.GiftIdList);
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void AGiftBagThatIsPaidGivesItsContentsOnceAndLeavesTheList()
	{
		LoggedInWithABag();
		Host.PayAnswersPaid = true;
		// Read before buying because this paid bag also earns the first-charge award, whose gold
		// is added to the expected total.
		FirstChargeGiftAwardItem award = FirstChargeGiftManager.instance.GetCurItem();
		int gold = Gold, stones = Stones(), vipExp = UserData.instance.vipExp;
		ShopManager.instance.Buy(BagId);
		PickPayWay();
		Host.Run(5);
		// Worked total: the starting gold, plus the bag's 1234, plus the award's gold.
		Assert.Equal(gold + 1234 + award.gold, Gold);
		Assert.Equal(stones + 3, Stones());
		Assert.Equal(vipExp + 6, (int)UserData.instance.vipExp);
		// Once paid, the bag can't be bought again and drops out of the shop's gift tab.
		Assert.False(GiftBagDataManager.instance.GetGiftBag(BagId).CanBuy());
		Assert.DoesNotContain(BagId, ShopManager.instance.GetShopList((int)ShopManager.ListType.GiftBag));
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void TheCornucopiaTakesItsDiamondsOnceADayAndIsRefusedWhenShort()
	{
		LoggedInWithABag();
		System.DateTime today = System.DateTime.Now;
		// Pins the game server's clock so every DailyCheck sees the same day until the clock is
		// moved on.
		Scenes.gameServer.Now = () => today;
		ShopTests.DailyCheck();
		// Turns the diamond confirmation off so a tap on the buy button charges at once.
		ShopManager.bNeedConfirmByPayDiamond = false;
		GameObject city = new GameObject("UI Root");	// the main city's player and generals, which the shop hides
		Scenes.Child<PlayerUI>(city, "PlayerUI");
		GeneralShowUI show = Scenes.Child<GeneralShowUI>(city, "GeneralShow");
		show.sceneGameObj = Scenes.Child<Transform>(show.gameObject, "Scene").gameObject;
		show.bk = Scenes.Child<Transform>(show.gameObject, "Back").gameObject;
		FuncWindowControl.Show(GlobalDef.UIState.UI_SHOP_GIFTBAG);
		Assert.True(TestGame.StepUntil(() => UIManager.instance.isActive("ShopPanel2"), 300));
		Host.Step();
		string name = TextDataManager.GetText("SHOP_CORNUCOPIA_NAME");
		UIGiftBagItem cell = GameObject.FindObjectsOfType<UIGiftBagItem>().Single(c => c.gameObject.activeInHierarchy && c.LabelName.text == name);
		CornucopiaGiftBagModel model = CornucopiaGiftBagModel.instance;

		// One diamond short: the tap is refused, the balance stays at PRICE - 1 and the daily flag
		// stays false.
		UserData.instance.diamond = model.PRICE - 1;
		cell.ButtonBuy.SendMessage("OnClick");
		Assert.Equal(model.PRICE - 1, Diamonds);
		Assert.False(model.bDailyBought);

		// Starting with exactly PRICE diamonds, the purchase ends at AWARD_DIAMOND, so the whole
		// price is taken and the award added.
		UserData.instance.diamond = model.PRICE;
		cell.ButtonBuy.SendMessage("OnClick");
		Assert.Equal(model.AWARD_DIAMOND, Diamonds);
		Assert.True(model.bDailyBought);
		cell.ButtonBuy.SendMessage("OnClick");	// the same day: refused, and the shop drops the row
		Assert.Equal(model.AWARD_DIAMOND, Diamonds);
		Host.Step();
		Assert.DoesNotContain(GameObject.FindObjectsOfType<UIGiftBagItem>(), c => c.gameObject.activeInHierarchy && c.LabelName.text == name);

		// A check on the same day keeps the flag. Only a check after the clock has moved a day
		// clears it.
		ShopTests.DailyCheck();
		Assert.True(model.bDailyBought);
		Scenes.gameServer.Now = () => today.AddDays(1);
		ShopTests.DailyCheck();
		Assert.False(model.bDailyBought);
		Assert.Empty(Host.Exceptions);
	}
}
