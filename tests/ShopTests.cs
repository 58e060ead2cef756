using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;

// The shop and the billing path: costs taken and goods given, refused when short, real money through the pay plug-in.
public class ShopTests
{
	static int Gold { get { return UserData.instance.getMoney((int)GlobalDef.MoneyType.MONEY_GOLD); } }
	static int Diamonds { get { return UserData.instance.getMoney((int)GlobalDef.MoneyType.MONEY_DIAMOND); } }

	// A first launch, then the Menu scene, whose InitInstance reads the saved profile back and whose LoginUI
	// logs a guest in; then the main menu's root, from where the shop, mail and cards are opened.
	public static void LoggedIn()
	{
		TestGame.Launch();
		Host.LoadScene("Menu");
		Assert.True(TestGame.StepUntil(() => UserData.instance.token != ""));
		// The login's common requests (mail, activities, ...) are answered before the main menu is there to show them.
		for (int i = 0; i < 40; i++)
		{
			Host.Step();
			System.Threading.Thread.Sleep(5);
		}
		new GameObject("MainMenu").AddComponent<MainMenuManager>();
		Host.Run(3);
		Assert.Empty(Host.Exceptions);
	}

	// The game's daily check: the server answers whether this is the player's first call of its day.
	public static void DailyCheck()
	{
		HttpMsgHandler.SendDailyTimeStampReq();
		Assert.True(TestGame.StepUntil(() => !HttpMsgHandler.isCardInfo, 300));
	}

	static int Held(int bagType, int templateId)
	{
		int[] pairs = BagManager.instance.getBagByType(bagType).serializeArrData();
		for (int i = 0; i + 1 < pairs.Length; i += 2)
			if (pairs[i] == templateId)
				return pairs[i + 1];
		return 0;
	}

	[Fact]
	public void ADiamondPurchaseTakesItsCostAndGivesTheGoldAndIsRefusedWhenShort()
	{
		LoggedIn();
		int failed = 0;
		ShopManager.instance.OnBuyFail = id => failed = id;
		int gold = Gold;
		ShopManager.instance.Buy(102);	// 50000 gold for 400 diamonds; the profile starts with fewer
		Assert.Equal(102, failed);
		Assert.Equal(gold, Gold);
		Assert.False(ShopManager.instance.isPaying);

		UserData.instance.addMoney((int)GlobalDef.MoneyType.MONEY_DIAMOND, 400, UDStatistics.DataKey.GemByOther);
		int diamonds = Diamonds;
		ShopManager.instance.Buy(102);
		Assert.Equal(diamonds - 400, Diamonds);
		Assert.Equal(gold + 50000, Gold);
		Assert.Equal(1, ShopManager.instance.GetDailyBoughtCount(102));
		Host.Step();
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void AGoldPurchaseInTheOtherShopGivesTheMaterialAndIsRefusedWhenShort()
	{
		LoggedIn();
		ShopManager.instance.SetShopIdex(GlobalDef.ShopIndex.SHORTMSG);
		UserData.instance.subMoney((int)GlobalDef.MoneyType.MONEY_GOLD, Gold - 499);
		ShopManager.instance.Buy(5);	// 5 forge stones for 500 gold
		Assert.Equal(499, Gold);
		Assert.Equal(0, Held(2, 510001));

		UserData.instance.addMoney((int)GlobalDef.MoneyType.MONEY_GOLD, 1, UDStatistics.DataKey.GoldByOther);
		ShopManager.instance.Buy(5);
		Assert.Equal(0, Gold);
		Assert.Equal(5, Held(2, 510001));
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void ARealMoneyPurchaseThatTheBillingRefusesGivesNothing()
	{
		LoggedIn();
		int diamonds = Diamonds, vipExp = UserData.instance.vipExp;
		ShopManager.instance.Buy(101);	// 300 diamonds for 30 yuan
		Assert.Contains(Host.JavaCalls, c => c.Method == "Pay");
		Assert.True(ShopManager.instance.isPaying);
		Host.Run(3);
		Assert.False(ShopManager.instance.isPaying);	// PayCallBackFail reached the shop's BuyFail
		Assert.Equal(diamonds, Diamonds);
		Assert.Equal(vipExp, (int)UserData.instance.vipExp);
		Assert.Equal(0, ShopManager.instance.GetDailyBoughtCount(101));
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void ARealMoneyPurchaseThatIsPaidGivesTheGoodsOnceAndTheFirstChargeAwardOnlyTheFirstTime()
	{
		LoggedIn();
		Host.PayAnswersPaid = true;
		int diamonds = Diamonds, gold = Gold, vipExp = UserData.instance.vipExp;
		FirstChargeGiftAwardItem award = FirstChargeGiftManager.instance.GetCurItem();
		ShopManager.instance.Buy(101);	// 300 diamonds for 30 yuan
		Host.Run(5);
		Assert.Equal(diamonds + 300 + award.diamond, Diamonds);
		Assert.Equal(gold + award.gold, Gold);
		Assert.Equal(vipExp + 30, (int)UserData.instance.vipExp);
		Assert.False(FirstChargeGiftManager.instance.bFirstCharge);

		ShopManager.instance.Buy(101);
		Host.Run(5);
		Assert.Equal(diamonds + 600 + award.diamond, Diamonds);
		Assert.Equal(gold + award.gold, Gold);
		Assert.Equal(2, ShopManager.instance.GetDailyBoughtCount(101));
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void TheDailyBoughtCountsStartAgainOnANewServerDayOnly()
	{
		LoggedIn();
		System.DateTime today = System.DateTime.Now;
		Scenes.gameServer.Now = () => today;
		DailyCheck();
		UserData.instance.addMoney((int)GlobalDef.MoneyType.MONEY_DIAMOND, 400, UDStatistics.DataKey.GemByOther);
		ShopManager.instance.Buy(102);
		DailyCheck();
		Assert.Equal(1, ShopManager.instance.GetDailyBoughtCount(102));
		Scenes.gameServer.Now = () => today.AddDays(1);
		DailyCheck();
		Assert.Equal(0, ShopManager.instance.GetDailyBoughtCount(102));
		Assert.Empty(Host.Exceptions);
	}
}
