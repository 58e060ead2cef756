/*
 * Opens screens through FuncWindowControl.Show by UIState and checks them against the player's
 * data, without loading a scene. MainMenu builds just the UI Root children the screens need and
 * signs a new account straight into the server store. Open waits for the named window under the
 * UIManager and returns its component. Tests then press buttons with SendMessage and check money,
 * rewards and success popups. Tip panels, the floating tip, the wait panel and the success popup
 * are tested alone after a bare launch.
 */
using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;

// The screens: each opened by its UIState through FuncWindowControl, filled from the player's data.
public class ScreenTests
{
	// A first launch signed in to the game server, with the main city's root objects the screens use
	// (as the DemoMainScene builder will give them, with its InitInstance reading the saved profile).
	static void MainMenu()
	{
		TestGame.Launch();
		new GameObject("InitInstance").AddComponent<InitInstance>();
		lock (Scenes.accounts)
		{
			// The account and token are made directly in the server store, without any login
			// requests, and written into UserData so later requests carry them.
			Servers.Account account = Scenes.accounts.Create();
			UserData.instance.token = Scenes.accounts.NewToken(account);
			UserData.instance.guid = account.uid;
		}
		GameObject root = new GameObject("UI Root");
		// The root is built inactive and activated at the end, so none of its components wakes
		// before every child and reference is set.
		root.SetActive(false);
		Scenes.Child<MainMenuManager>(root, "MainMenu");
		UICurrencyManager money = Scenes.Child<UICurrencyManager>(root, "Money");
		money.rightPart = Scenes.Child<Transform>(money.gameObject, "Right").gameObject;
		GeneralShowUI show = Scenes.Child<GeneralShowUI>(root, "GeneralShow");
		show.sceneGameObj = Scenes.Child<Transform>(show.gameObject, "Scene").gameObject;
		show.bk = Scenes.Child<Transform>(show.gameObject, "Back").gameObject;
		Scenes.Child<PlayerUI>(root, "PlayerUI");
		root.SetActive(true);
		// One step runs the new components' first frame.
		Host.Step();
		Assert.Empty(Host.Exceptions);
	}

	static T Open<T>(GlobalDef.UIState state, string wndName) where T : Component
	{
		FuncWindowControl.Show(state);
		// The window may take several steps to open. One more step lets it fill before its
		// component is returned.
		Assert.True(TestGame.StepUntil(() => UIManager.instance.isActive(wndName), 300));
		Host.Step();
		Assert.Empty(Host.Exceptions);
		return UIManager.instance.transform.Find(wndName).GetComponent<T>();
	}

	[Fact]
	public void TipPanelsShowTheirTextAndTheirButtonsRunTheCallback()
	{
		TestGame.Launch();
		int ok = 0, cancel = 0;
		// ShowNormal takes a text key, and the panel shows the localised text, not the key.
		UITipManager.instance.ShowNormal("Tip_PayByDiamond", () => ok++);
		Transform normal = UITipManager.instance.transform.Find("Normal");
		Assert.True(normal.gameObject.activeSelf);
		Assert.Equal(TextDataManager.GetText("Tip_PayByDiamond"), TestGame.Text(normal, "Text"));
		Assert.NotEqual("Tip_PayByDiamond", TestGame.Text(normal, "Text"));
		normal.Find("OK").gameObject.SendMessage("OnClick");
		Assert.Equal(1, ok);
		Assert.False(normal.gameObject.activeSelf);

		// Cancel runs the cancel callback alone, so ok stays at 1.
		UITipManager.instance.ShowAreYouSure(null, "Tip_NoDiamond", () => ok++, () => cancel++);
		Transform sure = UITipManager.instance.transform.Find("Sure");
		Assert.Equal(TextDataManager.GetText("Tip_NoDiamond"), TestGame.Text(sure, "Text"));
		sure.Find("Cancel").gameObject.SendMessage("OnClick");
		Assert.Equal(1, ok);
		Assert.Equal(1, cancel);
		Assert.False(sure.gameObject.activeSelf);

		// A screen that needs the server tells the player, with no sign-in.
		FuncWindowControl.Show(GlobalDef.UIState.UI_MAIL);
		Assert.Equal(TextDataManager.GetText("Tip_NeedNetworking"), TestGame.Text(normal, "Text"));
		Assert.True(normal.gameObject.activeSelf);
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void FloatingTipAndWaitPanelCloseOnTheirOwn()
	{
		TestGame.Launch();
		UITipManager.instance.ShowTip("Tip_OK", 1f);
		Assert.Equal(TextDataManager.GetText("Tip_OK"), UITipManager.instance.labTip.text);
		Assert.True(UITipManager.instance.labTip.gameObject.activeSelf);
		int timedOut = 0;
		// The wait panel is given 2 and the tip 1f. The tip closes while the wait is still up,
		// then the wait's callback runs once and the panel hides.
		UITipManager.ShowWaitPanel(() => timedOut++, 2);
		Assert.True(UITipManager.instance.pnlWait.gameObject.activeSelf);
		Assert.True(TestGame.StepUntil(() => !UITipManager.instance.labTip.gameObject.activeSelf, 45));
		Assert.True(UITipManager.isWait);
		Assert.True(TestGame.StepUntil(() => timedOut == 1, 45));
		Assert.False(UITipManager.isWait);
		Assert.False(UITipManager.instance.pnlWait.gameObject.activeSelf);
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void SuccessPopupListsItsItemsAndItsCloseRunsTheCallback()
	{
		TestGame.Launch();
		GameObject window = new GameObject("Window");
		int closed = 0;
		// Shows the popup on a plain object with two items. Each item becomes an itemN child with
		// its name, its "x" count and its sprite.
		UIBuySuccess popup = UIShowSuccessWindow.instance.Show(window, new[] {
			new SuccessItem("ui_mon_yinliang1", "Gold", 500),
			new SuccessItem("item_exp_c6", "Exp", 20) }, () => closed++);
		Host.Step();
		Transform item0 = popup.transform.Find("item0"), item1 = popup.transform.Find("item1");
		Assert.Equal("Gold", TestGame.Text(item0, "Name"));
		Assert.Equal("x500", TestGame.Text(item0, "Count"));
		Assert.Equal("ui_mon_yinliang1", item0.Find("Photo").GetComponent<UISprite>().spriteName);
		Assert.Equal("Exp", TestGame.Text(item1, "Name"));
		GameObject close = popup.transform.Find("Close").gameObject;
		// The Close button appears after a delay, so the test waits for it before pressing it.
		Assert.True(TestGame.StepUntil(() => close.activeSelf, 60));
		close.SendMessage("OnClick");
		Assert.False(popup.gameObject.activeSelf);
		Assert.Equal(1, closed);
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void ShopListsTheCatalogueAndItsBuyButtonBuysGoldWithDiamondsAndItsCloseLeavesIt()
	{
		MainMenu();
		UIShopManager shop = Open<UIShopManager>(GlobalDef.UIState.UI_SHOP_GOLD, "ShopPanel2");
		Assert.Equal((int)ShopManager.ListType.Gold, shop.activeTabIndex);
		Transform grid = shop.transform.Find("Grid2");
		// The tab shows one active cell for each entry of shop list 2.
		Assert.Equal(ShopManager.instance.GetShopList(2).Count, grid.Cast<Transform>().Count(t => t.gameObject.activeSelf));
		UIDiamondItem cell = grid.GetChild(0).GetComponent<UIDiamondItem>();
		ShopItem goods = ShopManager.instance.GetItem(cell.itemId);
		Assert.Equal(ShopItemType.Gold, goods.itemType);
		// The cost label shows the cost truncated to an integer.
		Assert.Equal(((int)goods.cost).ToString(), cell.LabelCost.text);
		Assert.Equal(goods.GetDesc(), cell.LabelCount.text);

		// Short of diamonds: refused, and the tip's OK turns the shop to its diamond tab.
		int diamond = (int)GlobalDef.MoneyType.MONEY_DIAMOND, gold = (int)GlobalDef.MoneyType.MONEY_GOLD;
		// One diamond short of the price, the purchase is refused and gold stays the same.
		UserData.instance.diamond = (int)goods.cost - 1;
		int gold0 = UserData.instance.getMoney(gold);
		cell.ButtonBuy.SendMessage("OnClick");
		Assert.Equal(gold0, UserData.instance.getMoney(gold));
		Transform sure = UITipManager.instance.transform.Find("Sure");
		Assert.True(sure.gameObject.activeSelf);
		// OK on the shortage tip switches the shop to its diamond tab and leaves the shop open.
		sure.Find("OK").gameObject.SendMessage("OnClick");
		Host.Step();
		Assert.Equal((int)ShopManager.ListType.Diamond, shop.activeTabIndex);
		Assert.True(UIManager.instance.isActive("ShopPanel2"));

		// With the cost plus 5 diamonds, buying leaves exactly 5 diamonds, adds the item's count
		// to gold and opens a success popup inside the shop.
		UserData.instance.diamond = (int)goods.cost + 5;
		// Switches back to the Gold tab before pressing the same cell again.
		shop.ActiveTab((int)ShopManager.ListType.Gold);
		cell.ButtonBuy.SendMessage("OnClick");
		Host.Step();
		Assert.Empty(Host.Exceptions);
		Assert.Equal(5, UserData.instance.getMoney(diamond));
		Assert.Equal(gold0 + (int)goods.itemCount, UserData.instance.getMoney(gold));
		Assert.True(shop.transform.Find(UIShowSuccessWindow.PopupName).gameObject.activeSelf);
		shop.transform.Find("Close").gameObject.SendMessage("OnClick");
		Assert.False(UIManager.instance.isActive("ShopPanel2"));
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void MailWindowListsTheMailsAndItsDrawButtonTakesTheReward()
	{
		MainMenu();
		// Both mails are addressed to this player's uid.
		int uid = (int)UserData.instance.guid;
		Scenes.gameServer.AddMail(new VitServer.Mail { title = "Welcome", sendName = "GM", sendTime = "today", content = "Hello" }, uid);
		// The sender "GM|x" is expected to show as "GM" in the row.
		VitServer.Mail gift = new VitServer.Mail { title = "Gift", sendName = "GM|x", sendTime = "today", content = "Gold for you" };
		gift.mailReward.Add(new VitServer.Item { type = 8, number = 500 });
		int giftId = Scenes.gameServer.AddMail(gift, uid);
		MailManager mail = Open<MailManager>(GlobalDef.UIState.UI_MAIL, "Mail");
		// Mails other tests sent to every player are listed too; these two are this test's.
		Transform[] rows = mail.offest.transform.Cast<Transform>().Where(r => TestGame.Text(r, "Title") == "Welcome" || TestGame.Text(r, "Title") == "Gift").ToArray();
		Assert.Equal(new[] { "Welcome", "Gift" }, rows.Select(r => TestGame.Text(r, "Title")));
		Assert.Equal("GM", TestGame.Text(rows[1], "Name"));
		Assert.False(mail.notice.gameObject.activeSelf);

		// Tapping a row opens its content with the reward list, where the first reward shows 500.
		rows[1].gameObject.SendMessage("OnClick");
		Assert.True(mail.content.activeSelf);
		Assert.Equal("Gold for you", TestGame.Text(mail.content.transform, "ContentScrollView/Content"));
		Assert.Equal("500", TestGame.Text(mail.rewardOffest.transform.GetChild(0), "Num"));
		int gold = UserData.instance.getMoney((int)GlobalDef.MoneyType.MONEY_GOLD);
		// Draw asks the server for the reward. Gold rises by 500, a success popup opens and the
		// server records the mail as read.
		mail.content.transform.Find("Draw").gameObject.SendMessage("OnClick");
		Assert.True(TestGame.StepUntil(() => UserData.instance.getMoney((int)GlobalDef.MoneyType.MONEY_GOLD) == gold + 500, 300));
		Assert.Empty(Host.Exceptions);
		Assert.True(UIManager.instance.transform.Find(UIShowSuccessWindow.PopupName).gameObject.activeSelf);
		Assert.Contains(giftId, Scenes.accounts.ByUid(uid).readMails);
	}

	[Fact]
	public void DailyTaskWindowShowsProgressAndItsTakeButtonGivesTheAward()
	{
		MainMenu();
		DailyTaskDataManager tasks = DailyTaskDataManager.instance;
		// A fresh task list is built, with its second task set complete and its first one short of
		// its total by one.
		tasks.MakeNewTaskList();
		DailyTaskItem done = tasks.taskLst[1], going = tasks.taskLst[0];
		done.cur = done.total;
		going.cur = going.total - 1;
		UIDailyTaskManager window = Open<UIDailyTaskManager>(GlobalDef.UIState.UI_DAILY_TASK_WINDOW, "UIDailyTaskSysWnd");
		UIDailyTaskItem[] rows = window.grid.GetComponentsInChildren<UIDailyTaskItem>();
		Assert.Equal(tasks.taskLst.Count, rows.Length);
		// Tasks ready to take come first.
		Assert.Equal(DailyTaskDataManager.GetStaticData(done.templateID).name, rows[0].name.text);
		Assert.True(rows[0].btnTake.activeSelf);
		Assert.Equal((going.total - 1) + " / " + going.total, rows[1].progressNum.text);
		Assert.False(rows[1].btnTake.activeSelf);

		int gold = UserData.instance.getMoney((int)GlobalDef.MoneyType.MONEY_GOLD);
		rows[0].btnTake.SendMessage("OnClick");
		Host.Step();
		Assert.Empty(Host.Exceptions);
		Assert.True(done.finished);
		Assert.Equal(gold + DailyTaskDataManager.GetStaticData(done.templateID).awardNum, UserData.instance.getMoney((int)GlobalDef.MoneyType.MONEY_GOLD));
		// The taken task's row is hidden, leaving one fewer active row.
		Assert.Equal(tasks.taskLst.Count - 1, rows.Count(r => r.gameObject.activeSelf));
		Assert.True(window.transform.Find(UIShowSuccessWindow.PopupName).gameObject.activeSelf);
		LeaveByClose(window);
	}

	// The window moves the main menu out of sight while open; its Close button brings it back.
	static void LeaveByClose(Component window)
	{
		Transform menu = MainMenuManager.instance.transform;
		// A non-zero position shows the window moved the menu aside.
		Assert.NotEqual(Vector3.zero, menu.localPosition);
		window.transform.Find("Close").gameObject.SendMessage("OnClick");
		Assert.False(window.gameObject.activeSelf);
		Assert.Equal(Vector3.zero, menu.localPosition);
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void VipPageShowsTheLevelAndItsArrowsMeasureAgainstTheViewedLevel()
	{
		MainMenu();
		// 600 VIP exp gives level 2, with 1000 needed for level 3, so the bar reads 0.6.
		UserData.instance.addVipExp(600);
		Assert.Equal(2, (int)UserData.instance.vipLevel);
		VIPSystem vip = Open<VIPSystem>(GlobalDef.UIState.UI_VIP, "VIP");
		Assert.Equal("vip_num_2", vip.curLevelIcon.spriteName);
		Assert.Equal("vip_num_3", vip.nextLevelIcon.spriteName);
		Assert.Equal("600/1000", vip.levelBarValue.text);
		Assert.Equal(0.6f, vip.levelBar.value, 3);

		// Two presses of the right arrow show level 4 as the next level and measure the 600 exp
		// against its 2000.
		vip.rightBtn.gameObject.SendMessage("OnClick");
		vip.rightBtn.gameObject.SendMessage("OnClick");
		Assert.Equal("vip_num_4", vip.nextLevelIcon.spriteName);
		Assert.Equal("600/2000", vip.levelBarValue.text);
		// Three presses of the left arrow reach level 1, where the left button is disabled.
		for (int i = 0; i < 3; i++)
			vip.leftBtn.gameObject.SendMessage("OnClick");
		Assert.Equal(1, vip.vipScroll.curShowLevel);
		Assert.False(vip.leftBtn.isEnabled);
		Assert.Equal("vip_num_3", vip.nextLevelIcon.spriteName);

		// Its button again closes it.
		FuncWindowControl.Show(GlobalDef.UIState.UI_VIP);
		Assert.False(UIManager.instance.isActive("VIP"));
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void AchievementWindowListsATypesAchievementsAndItsGetButtonTakesTheAward()
	{
		MainMenu();
		// One generalLottery record completes achievement 1 at 1 / 1 and moves achievement 2 to 1
		// / 10.
		DataStatistics.instance.AddRecord("generalLottery", 1);
		UIAchievementManager window = Open<UIAchievementManager>(GlobalDef.UIState.UI_ACHIEVEMENT, "UIAchievementSysWnd");
		Host.Step();
		UIAchievementItem[] rows = window.grid.GetComponentsInChildren<UIAchievementItem>().Where(r => r.gameObject.activeSelf).ToArray();
		Assert.Equal(new[] { 1, 2 }, rows.Select(r => r.id));
		Assert.Equal("Recruiter", rows[0].name.text);
		Assert.Equal("1 / 1", rows[0].progressNum.text);
		Assert.True(rows[0].btnGet.activeSelf);
		Assert.Equal("1 / 10", rows[1].progressNum.text);
		Assert.False(rows[1].btnGet.activeSelf);

		int diamonds = UserData.instance.getMoney((int)GlobalDef.MoneyType.MONEY_DIAMOND);
		rows[0].btnGet.SendMessage("OnClick");
		Host.Step();
		Assert.Empty(Host.Exceptions);
		// Getting achievement 1 adds 20 diamonds and brings the total points to 10.
		Assert.Equal(diamonds + 20, UserData.instance.getMoney((int)GlobalDef.MoneyType.MONEY_DIAMOND));
		Assert.True(rows[0].finishedSign.activeSelf);
		Assert.Equal("10", window.totalPoint.text);
		Assert.True(window.transform.Find(UIShowSuccessWindow.PopupName).gameObject.activeSelf);

		// The second type tab lists achievement 3 alone, and two steps let the grid refresh.
		window.m_achieveTypeLst[1].gameObject.SendMessage("OnClick");
		Host.Step();
		Host.Step();
		Assert.Equal(new[] { 3 }, window.grid.GetComponentsInChildren<UIAchievementItem>().Where(r => r.gameObject.activeSelf).Select(r => r.id));
		LeaveByClose(window);
	}
}
