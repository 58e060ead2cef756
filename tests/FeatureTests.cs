/*
 * Drives the logged-in game through its own managers and UI buttons against an in-process server
 * (Scenes.gameServer and Scenes.accounts), checking that each reward is given once and that limits
 * reset on a new server day. Each test starts from ShopTests.LoggedIn and then seeds server state,
 * such as mail, activities, account fields or a clock pinned through gameServer.Now. It then steps
 * frames with Host.Step, Host.Run or TestGame.StepUntil until the asynchronous answer has arrived.
 * Each test ends by asserting that Host.Exceptions is empty, so an exception thrown during any
 * frame fails it.
 */
using System;
using System.Linq;
using StandIn;
using UnityEngine;
using Servers;
using Xunit;

// Mail, daily tasks, VIP, month cards, activities and the arcade: claimed once, limited per day, renewed on a new server day.
public class FeatureTests
{
	static int Gold { get { return UserData.instance.getMoney((int)GlobalDef.MoneyType.MONEY_GOLD); } }
	static int Diamonds { get { return UserData.instance.getMoney((int)GlobalDef.MoneyType.MONEY_DIAMOND); } }

	/// <summary>
	/// The server's account record is looked up again on every read, under a lock on
	/// Scenes.accounts, for whatever token the client holds at that moment.
	/// </summary>
	static Account Account { get { lock (Scenes.accounts) return Scenes.accounts.ByToken(UserData.instance.token); } }

	static void Tap(GameObject button)
	{
		// The activeInHierarchy check means a tap counts only on a button the screen is showing.
		Assert.True(button.activeInHierarchy);
		button.SendMessage("OnClick");
	}

	[Fact]
	public void AMailAttachmentIsClaimedOnce()
	{
		ShopTests.LoggedIn();
		var reward = new VitServer.Item { item = 1, type = 8, number = 777 };	// gold
		var mail = new VitServer.Mail { title = "Gift", sendName = "GM", sendTime = "today", content = "For you" };
		mail.mailReward.Add(reward);
		// AddMail returns the id that the mail rows carry as ClickMailItem.index, which is how the
		// test finds its row below.
		int id = Scenes.gameServer.AddMail(mail, Account.uid);
		FuncWindowControl.Show(GlobalDef.UIState.UI_MAIL);
		// Waits until the mail window exists and has built a row for this mail.
		Assert.True(TestGame.StepUntil(() => MailManager.Instance != null && GameObject.FindObjectsOfType<ClickMailItem>().Any(c => c.index == id), 300));
		// gold is the baseline for the final check, and before only marks when the first claim has
		// landed.
		int gold = Gold, before = gold;
		GameObject draw = MailManager.Instance.transform.Find("Content/Draw").gameObject;
		// The mail opened from the list, and its attachment claimed; the second time it stays taken.
		Tap(GameObject.FindObjectsOfType<ClickMailItem>().First(c => c.index == id).gameObject);
		Tap(draw);
		Assert.True(TestGame.StepUntil(() => Gold != before, 100));
		Tap(GameObject.FindObjectsOfType<ClickMailItem>().First(c => c.index == id).gameObject);
		Tap(draw);
		// A fixed 30 frames with short sleeps give any reply to the second claim time to arrive,
		// and the gold must still show the first claim's 777 alone.
		for (int i = 0; i < 30; i++)
		{
			Host.Step();
			System.Threading.Thread.Sleep(2);
		}
		Assert.Equal(gold + 777, Gold);
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void ADailyTaskProgressesIsRewardedOnceAndIsRenewedOnANewServerDay()
	{
		ShopTests.LoggedIn();
		DateTime today = DateTime.Now;
		// Pinning the server clock keeps every daily check on one server day until the test moves
		// it.
		Scenes.gameServer.Now = () => today;
		ShopTests.DailyCheck();
		Assert.Contains(DailyTaskDataManager.instance.taskLst, t => t.templateID == 2);	// one endless battle: 1000 gold
		Assert.False(DailyTaskDataManager.instance.hasAward());
		DailyTaskDataManager.instance.DoDailyTask(2, 1);	// as the endless result screen does
		Assert.True(DailyTaskDataManager.instance.hasAward());

		FuncWindowControl.Show(GlobalDef.UIState.UI_DAILY_TASK_WINDOW);
		Host.Run(3);
		int gold = Gold;
		// The first row whose take button is showing is the completed task.
		UIDailyTaskItem row = GameObject.FindObjectsOfType<UIDailyTaskItem>().First(r => r.btnTake.activeInHierarchy);
		Tap(row.btnTake);
		// Gold is checked without stepping a frame, so the take must add it within the tap itself.
		Assert.Equal(gold + 1000, Gold);
		Host.Run(3);
		Assert.DoesNotContain(GameObject.FindObjectsOfType<UIDailyTaskItem>(), r => r.btnTake.activeInHierarchy);
		Assert.True(DailyTaskDataManager.instance.taskLst.First(t => t.templateID == 2).finished);

		ShopTests.DailyCheck();	// the same server day: kept
		Assert.True(DailyTaskDataManager.instance.taskLst.First(t => t.templateID == 2).finished);
		// With the log switch on, the daily reset writes start and end lines; the log is cleared
		// so only the next-day check is counted.
		GlobalData.bPrintDailyRefreshLog = true;
		GlobalData.dailyRefreshLog = string.Empty;
		// Moving the clock one day on makes the next check the player's first call of a new server
		// day.
		Scenes.gameServer.Now = () => today.AddDays(1);
		ShopTests.DailyCheck();
		Assert.DoesNotContain(DailyTaskDataManager.instance.taskLst, t => t.finished || t.cur > 0);
		// Every daily reset step ran to its end (each step swallows its own exceptions).
		string[] log = GlobalData.dailyRefreshLog.Split('\n');
		Assert.Contains(log, l => l.EndsWith(" start"));
		// Equal counts, such as 5 starts and 5 ends, mean no step stopped partway.
		Assert.Equal(log.Count(l => l.EndsWith(" start")), log.Count(l => l.EndsWith(" end")));
		GlobalData.bPrintDailyRefreshLog = false;
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void VipExpRaisesTheLevelAndGrantsEachLevelsRewardOnce()
	{
		ShopTests.LoggedIn();
		int gold = Gold, diamonds = Diamonds;
		UserData.instance.addVipExp(600);	// past VIP 1 (100) and VIP 2 (500)
		Assert.Equal(2, (int)UserData.instance.vipLevel);
		// Both levels' rewards add up: 2000 + 3000 gold and 20 + 30 diamonds.
		Assert.Equal(gold + 2000 + 3000, Gold);
		Assert.Equal(diamonds + 20 + 30, Diamonds);
		// This brings the total to 700, which the level assertion shows is short of VIP 3, so gold
		// stays at the earlier +5000.
		UserData.instance.addVipExp(100);
		Assert.Equal(2, (int)UserData.instance.vipLevel);
		Assert.Equal(gold + 5000, Gold);
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void AMonthCardsDailyDiamondsAreTakenOnceADay()
	{
		ShopTests.LoggedIn();
		DateTime today = DateTime.Now;
		Scenes.gameServer.Now = () => today;
		lock (Scenes.accounts) Account.cardBought[1] = today.Date;	// the server's record of a bought month card
		FuncWindowControl.Show(GlobalDef.UIState.UI_DIAMOND_CARD);
		Assert.True(TestGame.StepUntil(() => DiamondCardManager.instance.monthBought, 300));
		Transform month = UIDiamondCardManager.Instance.transform.Find("Month");
		// Each pass is one server day: take the diamonds, check that a refresh keeps them taken,
		// then move the clock on so the take opens again.
		for (int day = 0; day < 2; day++)
		{
			int diamonds = Diamonds;
			Host.Step();
			Tap(month.Find("Btn").gameObject);
			Assert.True(TestGame.StepUntil(() => DiamondCardManager.instance.monthDailyTake, 300));
			Host.Step();
			Assert.Equal(diamonds + DiamondCardManager.MONTH_DAILY_AWARD, Diamonds);
			Assert.False(month.Find("Btn").gameObject.activeSelf);
			Assert.True(month.Find("Taken").gameObject.activeSelf);

			HttpMsgHandler.SendGetDiamondCardInfoReq();	// as the open window refreshes: taken for today
			Host.Run(30);
			Assert.True(DiamondCardManager.instance.monthDailyTake);

			// next is today + 1 on the first pass and today + 2 on the second, since each pass's
			// lambda captures its own local.
			DateTime next = today.AddDays(day + 1);
			Scenes.gameServer.Now = () => next;
			HttpMsgHandler.SendGetDiamondCardInfoReq();
			Assert.True(TestGame.StepUntil(() => !DiamondCardManager.instance.monthDailyTake, 300));
		}
		// Two days taken leave the card's full length less two.
		Assert.Equal(GameServer.MonthCardDays - 2, DiamondCardManager.instance.monthRemainderDays);
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void AnActivityRewardIsClaimedOnceItsGoalIsReached()
	{
		ShopTests.LoggedIn();
		var content = new VitServer.Content { id = 501, type = (int)GlobalDef.ActivityTypeID.CONSUME_ID, value = 60, info = "Spend 60 diamonds", subHead = "", iconUrl = "" };
		content.reward.Add(new VitServer.Item { item = 1, type = (int)GlobalDef.BagType.Coin, number = 888 });
		var activity = new VitServer.Activity { id = 50, title = "Spend", iconId = "" };
		activity.content.Add(content);
		Scenes.gameServer.AddActivity(activity);
		HttpMsgHandler.sendGetActivityList(UserData.instance.token, true);	// the main menu's activity button
		Assert.True(TestGame.StepUntil(() => ActivityManager.Instance != null, 300));
		ActivityGo go = ActivityManager.Instance.GetComponentsInChildren<ActivityGo>(true).First(g => g.activityId == 501);
		Assert.False(go.gameObject.activeInHierarchy);	// not reached yet

		// Spending 60 diamonds meets the goal of 60, and the content is marked completed at once,
		// before any frame.
		UserData.instance.subMoney((int)GlobalDef.MoneyType.MONEY_DIAMOND, 60);
		Assert.True(ActivityDataManager.getInstance().activityContent[501].completed);
		// loadItem rebuilds the rows, so the row is looked up again after a frame.
		ActivityManager.Instance.loadItem();
		Host.Step();
		go = ActivityManager.Instance.GetComponentsInChildren<ActivityGo>(true).First(g => g.activityId == 501);
		int gold = Gold;
		Tap(go.gameObject);
		Assert.Equal(gold + 888, Gold);
		go.SendMessage("OnClick");	// a second click on the old row
		Assert.Equal(gold + 888, Gold);
		Host.Step();
		Assert.DoesNotContain(ActivityManager.Instance.GetComponentsInChildren<ActivityGo>(true), g => g.activityId == 501 && g.gameObject.activeInHierarchy);
		Host.Run(10);
		Assert.Empty(Host.Exceptions);

		// The goal raised after the claim: the list loads again with the content claimed and not reached.
		content.value = 100;
		HttpMsgHandler.sendGetActivityList(UserData.instance.token, true);
		// Waiting for !completed shows that the reloaded content with the raised goal has replaced
		// the earlier one.
		Assert.True(TestGame.StepUntil(() => ActivityDataManager.getInstance().activityContent.TryGetValue(501, out var again) && !again.completed, 300));
		Assert.True(ActivityDataManager.getInstance().activityContent[501].drawed);
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void TheArcadeScoreIsGradedFromItsTableAndItsBestIsUploadedToTheRank()
	{
		ShopTests.LoggedIn();
		ArcadeScore stage = new ArcadeScore(360302);
		// 6200 time (S), 4000 hp (A), 5600 knock-downs (S) and the start 1000: 16800 against an S line of 14000.
		Assert.Equal(16800, stage.CalcScore(60f, 1000f, 0, 0, 0, 0));
		Assert.Equal(ArcadeScore.Level.S, stage.sumLevel);
		// Three revives cost 3000: an A. S in every part is SS whatever the revives.
		stage.CalcScore(60f, 1000f, 0, 3, 0, 0);
		Assert.Equal(ArcadeScore.Level.A, stage.sumLevel);
		// Raising the second value from 1000 to 1250 lifts that part from A to S, so every part is
		// S and the grade becomes SS despite three revives.
		stage.CalcScore(60f, 1250f, 0, 3, 0, 0);
		Assert.Equal(ArcadeScore.Level.SS, stage.sumLevel);

		ArcadeManager.instance.SetDataByIdx(1);	// the skin picked on the arcade screen
		ArcadeManager.instance.UpdateData(16800, 0, 2, ArcadeScore.Level.S);	// as the run's end reports it
		// The upload has reached the server once the account holds an arcade record.
		Assert.True(TestGame.StepUntil(() => Account.arcade != null, 300));
		ArcadeManager.instance.UpdateData(15000, 1, 2, ArcadeScore.Level.A);	// not a better run: kept
		HttpMsgHandler.SendGetArcadeRankReq();
		Assert.True(TestGame.StepUntil(() => ArcadeRankManager.Instance().GetDataList().Any(r => r.uid == Account.uid), 300));
		ArcadeRankItem mine = ArcadeRankManager.Instance().GetDataList().Single(r => r.uid == Account.uid);
		Assert.Equal(16800, mine.score);
		Assert.Equal((int)ArcadeScore.Level.S, mine.scoreLevel);
		// The self entry must carry the same rank as its row in the list.
		Assert.Equal(mine.rank, ArcadeRankManager.Instance().GetSelfData().rank);
		Assert.Empty(Host.Exceptions);
	}
}
