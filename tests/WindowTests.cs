using System;
using System.Linq;
using StandIn;
using UnityEngine;
using VitServer;
using Xunit;

// The windows a main-city button or the game's own caller opens: arcade, plunder, arena rank-up, the legendary
// set, settings, the account windows, VIP, mail and the lottery result, each doing its job from its buttons.
public class WindowTests
{
	/// <summary>
	/// With login the guest is logged in and the main menu built first; without it only
	/// InitInstance loads the profile.
	/// </summary>
	static void MainCity(bool login)
	{
		if (login)
			ShopTests.LoggedIn();
		else
			TestGame.Launch();
		Host.LoadScene("DemoMainScene");
		Host.Run(3);
		Assert.Empty(Host.Exceptions);
	}

	/// <summary>
	/// Waits up to 300 frames for the window, steps one more frame so it can fill, and fails on any
	/// logged exception.
	/// </summary>
	static Transform Open(GlobalDef.UIState state, string wndName)
	{
		FuncWindowControl.Show(state);
		Assert.True(TestGame.StepUntil(() => UIManager.instance.isActive(wndName), 300));
		Host.Step();
		Assert.Empty(Host.Exceptions);
		return UIManager.instance.transform.Find(wndName);
	}

	static void Click(Transform view, string path)
	{
		// A wrong path makes Find return null, so the test fails with a null reference at once.
		view.Find(path).gameObject.SendMessage("OnClick");
	}

	[Fact]
	public void ClosingTheRulesBringsBackTheOneAccountWindow()
	{
		MainCity(false);
		FuncWindowControl.Show(GlobalDef.UIState.UI_ACCOUNT);
		AccountManager accounts = AccountManager.instance;
		Transform account = accounts.getPanel("Account");
		// Opening the account window shows its Account panel, which the rules panel then replaces.
		Assert.True(account.gameObject.activeSelf);
		Click(account, "Rules");
		Transform rules = accounts.getPanel("AccountRules");
		Assert.False(account.gameObject.activeSelf);
		Assert.StartsWith("An account", TestGame.Text(rules, "Text"));
		Click(rules, "Close");
		Assert.False(rules.gameObject.activeSelf);
		Assert.True(account.gameObject.activeSelf);
		// Exactly one AccountSystem object must exist, so closing the rules reused the window
		// rather than making a second.
		Assert.Single(Host.Objects, o => o.GetComponent<AccountSystem>() != null);
		// The menu button closes the same window.
		FuncWindowControl.Show(GlobalDef.UIState.UI_ACCOUNT);
		// Showing the same state again while it is open hides it.
		Assert.False(account.gameObject.activeSelf);
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void TheArcadeScreenShowsTheRankAndStartsARunWithTheChosenHero()
	{
		MainCity(true);
		Transform arcade = Open(GlobalDef.UIState.UI_ArcadeRank, "UI_JieJiManager");
		// Only active rows in Rank/Grid count, and there must be one per entry of the rank data.
		Assert.Equal(ArcadeRankManager.Instance().GetDataList().Count, arcade.Find("Rank/Grid").Cast<Transform>().Count(t => t.gameObject.activeSelf));
		Assert.Equal(ArcadeRankManager.Instance().GetSelfData().score.ToString(), TestGame.Text(arcade, "Self/Score"));
		Assert.Equal("Spearman", TestGame.Text(arcade, "Heroes/Hero2"));
		Click(arcade, "Heroes/Hero2");
		Assert.True(arcade.Find("Heroes/Hero2/Selected").gameObject.activeSelf);
		Assert.False(arcade.Find("Heroes/Hero1/Selected").gameObject.activeSelf);
		// Hero2 is selected before Start, so the run's selectIdx must be 2 and the player's data
		// the arcade's player.
		Click(arcade, "Start");
		Assert.True(TestGame.StepUntil(() => Application.loadedLevelName == "Game"));
		Assert.Equal(2, ArcadeManager.instance.player.selectIdx);
		Assert.Equal(ArcadeCtrl.First_Level_ID, LevelData.curDungeonId);
		Assert.Equal(GlobalDef.LevelType.Arcade, LevelData.levelType);
		Assert.True(TestGame.StepUntil(() => ObjectManager.myPlayer != null));
		Assert.Same(ArcadeManager.instance.player, ObjectManager.myPlayer.m_data);
		Assert.Equal(1300, ObjectManager.myPlayer.GetMaxHp());	// the Spearman's HP in the arcade table
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void ThePlunderScreenListsTheMatchesAndTheRecordAndARowStartsThePlunder()
	{
		MainCity(true);
		Servers.Account rival;
		lock (Scenes.accounts)
		{
			rival = Scenes.accounts.Create();
			Hero_Data hero = PVPRankData._instance.getData(HeroManager.instance.getMainHero(), 1);
			rival.plunder = new PlunderPlayerData { guid = rival.uid, name = "Rival", level = 7, fightPower = 999, selfData = hero, generalData = hero };
			// The rival gets one dungeon in its list.
			rival.plunder.dungeonIdList.Add(new VitServer.DungeonData { id = 361001 });
			Servers.Account self = Scenes.accounts.ByToken(UserData.instance.token);
			self.plunderRecords.Clear();
			// isAtk 0 with result 1 is expected to read "Defence failed", and a time five minutes
			// back "5 minutes ago".
			self.plunderRecords.Add(new PlunderRecordData { uid = rival.uid, name = "Rival", isAtk = 0, result = 1, gold = 300, time = DateTime.Now.AddMinutes(-5).ToString("yyyy-MM-dd HH:mm:ss") });
		}
		// Resets the day's plunder count so the screen opens at "5/5".
		PlunderDataManager.instance.RefreshDaily();
		Transform plunder = Open(GlobalDef.UIState.UI_PLUNDER, "UIPlunder");
		Assert.Equal("Plunders left 5/5", TestGame.Text(plunder, "Self/Count"));
		Transform row = plunder.Find("Matches").Cast<Transform>().Single(r => TestGame.Text(r, "Name") == "Rival");
		Assert.Equal("999", TestGame.Text(row, "FightPower"));
		// The records are filled by a later reply, so the list is polled until its single row
		// appears.
		Assert.True(TestGame.StepUntil(() => plunder.Find("Records").childCount == 1, 300));
		Transform record = plunder.Find("Records").GetChild(0);
		Assert.Equal(new[] { "Rival", "Defence failed", "5 minutes ago", "Gold[FF0000]300[-]" }, new[] { "Name", "Result", "Time", "Awards/Gold" }.Select(p => TestGame.Text(record, p)));
		// The day's profits, from the server's collection answer.
		Assert.True(TestGame.StepUntil(() => TestGame.Text(plunder, "Profits/AtkWin") == "Attacks won: 0", 300));

		// At the day's count a tap starts none.
		PlunderDataManager.instance.dailyPlunderCount = PlunderDataManager.instance.dailyPlunderCountMax;
		// At the day's maximum the tap only shows the tip, so targetUid stays 0.
		row.gameObject.SendMessage("OnClick");
		Assert.Equal("No plunders left today", UITipManager.instance.pnlNormal.labText.text);
		Assert.Equal(0, PVPManager.instance.targetUid);
		// With the count reset, one tap starts the plunder and raises the count to 1.
		PlunderDataManager.instance.RefreshDaily();
		row.gameObject.SendMessage("OnClick");
		Assert.True(TestGame.StepUntil(() => PlunderDataManager.instance.dailyPlunderCount == 1, 300));
		Assert.Equal(rival.uid, PVPManager.instance.targetUid);
		Assert.Equal(GlobalDef.LevelType.Plunder, LevelData.levelType);
		Assert.Empty(Host.Exceptions);
	}

	static int[] Worn()
	{
		// Template IDs are sorted so the comparison ignores which slot holds which piece.
		return HeroManager.instance.getMainHero().equipmentList.GetEquipment().Select(e => (int)e.templateID).OrderBy(id => id).ToArray();
	}

	/// <summary>
	/// The IDs are listed ascending to match Worn's sorted order.
	/// </summary>
	static readonly int[] DragonScale = { 650105, 650106, 650107, 650108, 650109, 650110 };

	[Fact]
	public void TheLegendarySetIsGivenOnlyOnceTheBillingAnswersPaid()
	{
		MainCity(false);
		Transform wnd = Open(GlobalDef.UIState.UI_DIAMOND_NOTENOUGH, "BuyGodEquip");
		Assert.Equal("equip_650110", wnd.Find("Try/Jewelry").GetComponent<UISprite>().spriteName);
		// Takes whichever of the two buy buttons is active in the hierarchy; First throws if
		// neither is.
		Transform buy = new[] { "Right/One", "Right/Two/ShortMsg" }.Select(p => wnd.Find(p)).First(t => t.gameObject.activeInHierarchy);
		buy.gameObject.SendMessage("OnClick");
		// Until PayAnswersPaid is set the billing answer is a refusal, so Pay is called but no set
		// is given or worn.
		Host.Run(3);
		Assert.Contains(Host.JavaCalls, c => c.Method == "Pay");
		Assert.Equal(0, UserData.instance.buyGoldEquip_2);
		Assert.NotEqual(DragonScale, Worn());

		Host.PayAnswersPaid = true;
		buy.gameObject.SendMessage("OnClick");
		Host.Run(5);
		// A paid answer counts the purchase once and puts the six pieces on the main hero.
		Assert.Equal(1, UserData.instance.buyGoldEquip_2);
		Assert.Equal(DragonScale, Worn());
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void TheTrialWearsTheLegendarySetIntoItsStageAndGivesTheHerosOwnGearBackWhenItEnds()
	{
		MainCity(false);
		// The hero's own gear is recorded before the trial puts the set on.
		int[] own = Worn();
		Transform wnd = Open(GlobalDef.UIState.UI_DIAMOND_NOTENOUGH, "BuyGodEquip");
		Click(wnd, "Try");
		Assert.Equal(DragonScale, Worn());
		// A second later the trial's stage is entered.
		Assert.True(TestGame.StepUntil(() => Application.loadedLevelName == "Game" && LevelFlowCtrl.instance != null, 200));
		Assert.Equal(360005, LevelData.curDungeonId);
		BattleTests.Begin();
		// Winning the stage must return the recorded gear, leave the guide dungeon unstarred and
		// leave no equipment in the bag.
		Assert.True(BattleTests.KillUntil("PVE/FinishWin"));
		Assert.Equal(own, Worn());
		Assert.Equal(GlobalDef.Score.No, (int)DungeonDataManager.GetStaticData(GlobalData.GUIDE_DUNGEON_ID).star);	// so a next trial gives it back too
		Assert.Empty(BagManager.instance.getEquipmentBag().GetList());
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void TheArenaRankUpWindowClosesAndTheEndOfAFightShowsItAgain()
	{
		MainCity(false);
		Transform wnd = Open(GlobalDef.UIState.UI_PVP_LEVELUP, "PVP_UI_Level_UP");
		Click(wnd, "Close");
		Assert.False(wnd.gameObject.activeSelf);
		// Calling the handler directly with rank 3 must both store the rank and show the window
		// again.
		HttpMsgHandler.OnEndPVPFightRep(new MsgEndFightRep { rank = 3 });	// the arena's end-of-fight answer
		Assert.True(wnd.gameObject.activeSelf);
		Assert.Equal(3, PVPRankData._instance.rank);
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void TheMusicSwitchTurnsTheMusicOffAndOnAndKeepsIt()
	{
		MainCity(false);
		Transform settings = Open(GlobalDef.UIState.UI_Setting, "pnl_settingMainMenu");
		Assert.Equal(new[] { "Sound", "Music" }, new[] { "Sound/Label", "Music/Label" }.Select(p => TestGame.Text(settings, p)));
		Assert.False(settings.Find("Quality").gameObject.activeSelf);
		// The switch's saved value lives under this profile key, checked after each tap.
		string key = UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_BACKGROUND_SOUND_SWITCH];
		// Tapping On turns the music off, saves false and swaps the On and Off buttons.
		Click(settings, "Music/On");
		Assert.False(UserData.instance.backgroundSoundSwitch);
		Assert.False(PlayerPrefsX.GetBool(key));
		Assert.True(settings.Find("Music/Off").gameObject.activeSelf);
		Assert.False(settings.Find("Music/On").gameObject.activeSelf);
		Click(settings, "Music/Off");
		Assert.True(UserData.instance.backgroundSoundSwitch);
		Assert.True(PlayerPrefsX.GetBool(key));
		// The sound-effects switch stays on: the music switch changes only backgroundSoundSwitch.
		Assert.True(UserData.instance.soundSwitch);
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void TheVipScreenShowsEachLevelsRewardsOnItsPage()
	{
		MainCity(false);
		Transform vip = Open(GlobalDef.UIState.UI_VIP, "VIP");
		Transform page = vip.Find("Pages/Grid/Page3");
		Assert.Equal(new[] { "Gold", "4000", "Diamonds" }, new[] { "Item1/Name", "Item1/Price", "Item2/Name" }.Select(p => TestGame.Text(page, p)));
		Assert.Equal("Buy gold 5 times a day", TestGame.Text(page, "Pros/Row2/Text"));
		// Page 3 has fewer perks than rows, so its third row is hidden.
		Assert.False(page.Find("Pros/Row3").gameObject.activeSelf);
		Assert.Equal("Buy stamina 10 times a day", TestGame.Text(vip, "Pages/Grid/Page8/Pros/Row1/Text"));
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void TheMailsBackButtonReturnsToTheListAndCloseLeavesTheWindow()
	{
		ShopTests.LoggedIn();
		int uid = (int)UserData.instance.guid;
		// The mail is added for this player's uid only, and the returned id is the index its list
		// item carries.
		int id = Scenes.gameServer.AddMail(new VitServer.Mail { title = "Note", sendName = "GM", sendTime = "today", content = "Hello" }, uid);
		FuncWindowControl.Show(GlobalDef.UIState.UI_MAIL);
		// The item appears only after the mail reply, so the list is polled for that index.
		Assert.True(TestGame.StepUntil(() => GameObject.FindObjectsOfType<ClickMailItem>().Any(c => c.index == id), 300));
		Transform mail = MailManager.Instance.transform;
		GameObject.FindObjectsOfType<ClickMailItem>().First(c => c.index == id).SendMessage("OnClick");
		Assert.True(mail.Find("Content").gameObject.activeSelf);
		Assert.Equal("Hello", TestGame.Text(mail, "Content/ContentScrollView/Content"));
		Click(mail, "Content/Back");
		Assert.False(mail.Find("Content").gameObject.activeSelf);
		// Back hides the content and shows the list again, while the window itself stays open.
		Assert.True(mail.Find("Item").gameObject.activeSelf);
		Click(mail, "Close");
		Assert.False(UIManager.instance.isActive("Mail"));
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void ATenDrawShowsTenResultsAndBackReturnsToTheDrawsAndThenClosesTheScreen()
	{
		// Only a launch, with no login, is needed for the draw.
		TestGame.Launch();
		Transform lottery = Open(GlobalDef.UIState.UI_GENERAL_SUMMON, "GeneralLottery");
		Click(lottery, "Main/Ten");
		Transform result = lottery.Find("Result");
		Assert.True(result.gameObject.activeSelf);
		Assert.All(Enumerable.Range(0, 10), i => Assert.NotEqual("", TestGame.Text(result, "Name" + i)));
		// Each of the ten slots must have a non-empty name and an active icon.
		Assert.Equal(10, Enumerable.Range(0, 10).Count(i => result.Find("Icon" + i).gameObject.activeSelf));
		Click(result, "Back");
		Assert.False(result.gameObject.activeSelf);
		Assert.True(lottery.Find("Main").gameObject.activeSelf);
		// After the result is closed, the main page's Back closes the whole lottery window.
		Click(lottery, "Main/Back");
		Assert.False(UIManager.instance.isActive("GeneralLottery"));
		Assert.Empty(Host.Exceptions);
	}
}
