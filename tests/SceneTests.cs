/*
 * Plays the game's scenes from their start. Menu loads after a fresh launch and logs in a guest,
 * its EnterGame button leads to DemoMainScene, and EnterLevel loads the Game scene for a chosen
 * dungeon. Tests tap objects by their hierarchy path, so a renamed or moved object fails at
 * GameObject.Find. The offered flag and the manager flags reset at the end of
 * EachMainMenuButtonOpensItsScreen outlast a single test because they are static. MainCity is also
 * used by MainMenuScreenTests.
 */
using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;

// The scenes' objects as the start builds them, reached by the player's taps: the Menu's windows and toggle,
// the main city's buttons and dungeon panel, and the battle's skill buttons and finish panels.
public class SceneTests
{
	/// <summary>
	/// Path of the battle UI under the UI root. Battle panels are found by appending their names to
	/// it.
	/// </summary>
	const string Ui = "UI Root/Camera/UIBattleManager/";
	/// <summary>
	/// Set once gift bag 9 has been added to the server, so a later test in the same process does
	/// not add it again.
	/// </summary>
	static bool offered;

	static void Tap(string path)
	{
		// GameObject.Find returns only active objects, so tapping a hidden or missing button
		// throws on the null result.
		GameObject.Find(path).SendMessage("OnClick");
	}

	// The Menu, once the guest login and the requests it sends are answered.
	static void Menu()
	{
		TestGame.Fresh();
		Host.LoadScene("Menu");
		// The Menu is ready once the login has given a token and no wait panel is up, meaning the
		// requests sent after login have been answered.
		Assert.True(TestGame.StepUntil(() => !string.IsNullOrEmpty(UserData.instance.token) && !UITipManager.isWait));
	}

	// The main city, entered from the Menu with the tutorial turned off by the close-guide toggle.
	internal static void MainCity()
	{
		Menu();
		LoginUI.instance.closeGuideBtn.value = true;
		Tap("LoginUI/EnterGame");
		// One more step after the scene is up lets the new main menu run a frame before the test
		// taps it.
		Assert.True(TestGame.StepUntil(() => Application.loadedLevelName == "DemoMainScene" && MainMenuManager.instance != null));
		Host.Step();
	}

	[Fact]
	public void TheCloseGuideToggleSkipsTheTutorialBattle()
	{
		Menu();
		LoginUI.instance.closeGuideBtn.value = true;
		Assert.True(MonoInstancePool.getInstance<GuideLocalData>().closeGuide);
		Tap("LoginUI/EnterGame");
		bool battle = false;
		// battle |= records whether the Game scene was loaded at any point along the way, because
		// a tutorial battle could come and go before DemoMainScene is reached.
		Assert.True(TestGame.StepUntil(() => (battle |= Application.loadedLevelName == "Game") || Application.loadedLevelName == "DemoMainScene"));
		Assert.False(battle);
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void TheMenusBackKeyClosesTheHelpWindowAndTheServiceButtonAsksForARedeemCode()
	{
		Menu();
		Tap("LoginUI/SettingButton");
		Tap("LoginUI/Setting/Help");
		Assert.True(LoginUI.instance.helpWindow.gameObject.activeSelf);
		// Escape closes the help window instead of asking the application to quit.
		Host.PressKey(KeyCode.Escape);
		Host.Step();
		Assert.False(LoginUI.instance.helpWindow.gameObject.activeSelf);
		Assert.False(Host.QuitRequested);
		Tap("LoginUI/Setting/Service");
		// The Service button makes a Java call to the redeem code input.
		Assert.Contains(Host.JavaCalls, c => c.ClassName == "com.bi.libs.Redeem" && c.Method == "inputCode");
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void EachMainMenuButtonOpensItsScreen()
	{
		Scenes.StartServers();
		if (!offered)
		{
			var bag = new VitServer.Gift { id = 9, title = "City bag", info = "Gold", iconId = "LB_01", price_0 = 6, price_1 = 6, cocospay = "gift9", iap = "" };
			bag.gift.Add(new VitServer.Item { type = 8, item = 1, number = 500 });
			Scenes.gameServer.AddGiftBag(bag);
			offered = true;
		}
		MainCity();
		MainMenuManager menu = MainMenuManager.instance;
		// A screen whose server list is empty says so in a tip.
		GameObject tip = UITipManager.instance.pnlNormal.gameObject;
		// Only the visible function icons are tapped. Each starts with every window hidden and the
		// tip hidden, so either a window opening or the tip appearing counts, and the icon's name
		// labels any failure.
		foreach (FunctionIcon icon in menu.functions.Where(f => f.gameObject.activeInHierarchy))
		{
			UIManager.instance.hideAll();
			tip.SetActive(false);
			icon.gameObject.SendMessage("OnClick");
			Assert.True(TestGame.StepUntil(() => !UIManager.IsAllHide() || tip.activeSelf, 300), icon.gameObject.name);
		}
		// The corner gift buttons carry the server's gift bags.
		FunctionIcon gift = menu.Gifts.First(f => f.gameObject.activeSelf);
		UIManager.instance.hideAll();
		gift.gameObject.SendMessage("OnClick");
		// Tapping a gift button records its id as the current bag and opens GetGiftBagPanel.
		Assert.Equal(gift.id, GiftBagDataManager.instance.currentBagId);
		Assert.True(UIManager.instance.isActive("GetGiftBagPanel"));
		// The GM button shows only while the server's GM switch is on.
		Assert.False(menu.btnGM.activeSelf);
		// A GM reply with result 1 turns the switch on, and result 0 below turns it off again.
		HttpMsgHandler.OnGMRep(new VitServer.MsgGMRep { result = 1 });
		menu.btnGM.SendMessage("OnClick");
		Host.Step();
		// The GM panel is the button's first child, and its ChannelID field shows the channel id.
		Transform gm = menu.btnGM.transform.GetChild(0);
		Assert.Equal(ChannelMgr.GetInstance().getChannelId(), gm.Find("ChannelID").GetComponent<UIInput>().value);
		// Hero 100004 is absent before addGeneral and present after it, so the GM panel added the
		// hero.
		Assert.Null(HeroManager.instance.getHeroByTemplateID(100004));
		gm.Find("GeneralID").GetComponent<UIInput>().value = "100004";
		gm.Find("addGeneral").SendMessage("OnClick");
		Assert.NotNull(HeroManager.instance.getHeroByTemplateID(100004));
		HttpMsgHandler.OnGMRep(new VitServer.MsgGMRep { result = 0 });
		Assert.False(menu.btnGM.activeSelf);
		Assert.Empty(Host.Exceptions);
		// These flags outlive the test (static managers): later logins must not open the windows.
		SignInDataManager.getInstance().showSignIn = false;
		ActivityDataManager.getInstance().showUI = false;
	}

	[Fact]
	public void TheDungeonPanelSwitchesToTheHardStagesAndGivesTheDailyCollectionOnceOneIsPassed()
	{
		MainCity();
		// The Special tab sets the dungeon difficulty to SPECIAL.
		Tap("UI Root/DungeonPanel/Special");
		Assert.Equal(GlobalDef.DungeonDiffType.SPECIAL, DungeonDataManager.instance.diffType);
		UIButton collect = GameObject.Find("UI Root/DungeonPanel/CollectionButton").GetComponent<UIButton>();
		// One step lets the panel refresh the collection button before its state is read, and the
		// same holds after the star is set.
		Host.Step();
		Assert.False(collect.isEnabled);
		// The hard stage 361001 passed: 100 gold and 10 diamonds a day.
		DungeonDataManager.GetStaticData(361001).star = 1;
		Host.Step();
		Assert.True(collect.isEnabled);
		int gold = UserData.instance.gold, diamonds = UserData.instance.diamond;
		Tap("UI Root/DungeonPanel/CollectionButton");
		// The Take button exists only once the collection window is open. After one take it is
		// disabled.
		Assert.True(TestGame.StepUntil(() => GameObject.Find("UI Root/DungeonPanel/Collection/Take") != null, 300));
		Tap("UI Root/DungeonPanel/Collection/Take");
		Assert.True(TestGame.StepUntil(() => UserData.instance.gold == gold + 100, 300));
		Assert.Equal(diamonds + 10, (int)UserData.instance.diamond);
		Assert.False(GameObject.Find("UI Root/DungeonPanel/Collection/Take").GetComponent<UIButton>().isEnabled);
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void TheQualitySwitchReachesTheMainCitysEffects()
	{
		MainCity();
		// A quality switch made outside any screen. OffHighLevel turns high quality off, which
		// hides the dungeon map's front effect.
		HighLevelSwitch hd = new GameObject("HDSwitch").AddComponent<HighLevelSwitch>();
		hd.switchType = GlobalDef.SwitchType.SCREEN_QUALITY;
		hd.OffHighLevel();
		Assert.False(UIDungeonMap3D.instance.curDungeonFrontEf.gameObject.activeSelf);
		Assert.Empty(Host.Exceptions);
	}

	// The Game scene of that dungeon, entered as the game does after the loading screen.
	static void EnterLevel(int dungeonId)
	{
		TestGame.Launch();
		// The dungeon is chosen before the Game scene loads, as the loading screen would do.
		LevelData.SetData(dungeonId, 1);
		Host.LoadScene("Game");
		Host.Step();
	}

	[Fact]
	public void TheHeroCastsASkillByTappingItsButton()
	{
		EnterLevel(StaticDungeon.Instance().allID[0]);
		BattleTests.Begin();
		// The first skill button on the hero panel. Its CD mask and countdown label show once the
		// skill is cast.
		UIBattleSkill skill = GameObject.Find(Ui + "PVE/Hero").GetComponentsInChildren<UIBattleSkill>()[0];
		Transform mask = skill.transform.Find("CDMask");
		Assert.False(mask.GetComponent<UISprite>().enabled);
		skill.gameObject.SendMessage("OnClick");
		Host.Step();
		Assert.True(mask.GetComponent<UISprite>().enabled);
		Assert.True(skill.transform.Find("CD").GetComponent<UILabel>().enabled);
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void AFallenHeroIsAskedToReviveForDiamondsAndRevivedOnOK()
	{
		EnterLevel(StaticDungeon.Instance().allID[0]);
		BattleTests.Begin();
		// The first revive cost is granted before the balance is recorded, so the player can
		// afford the revive.
		int cost = GlobalData.BATTLE_REVIVE_COST_DIAMOND[0];
		UserData.instance.addMoney(GlobalDef.MoneyType.MONEY_DIAMOND, cost, UDStatistics.DataKey.GemByOther);
		int diamonds = UserData.instance.diamond;
		MyPlayer hero = ObjectManager.myPlayer;
		// A hit equal to the hero's maximum HP kills it, which brings up the revive tip.
		hero.OnHit((int)hero.GetMaxHp(), GlobalDef.enHitType.HIT_TYPE_NONE, hero, false);
		Assert.True(TestGame.StepUntil(() => GameObject.Find(Ui + "ReviveTip") != null, 120));
		Assert.Equal(TextDataManager.GetText("BATTLE_REVIVE_ASK"), GameObject.Find(Ui + "ReviveTip/Text").GetComponent<UILabel>().text);
		Assert.Equal(cost.ToString(), GameObject.Find(Ui + "ReviveTip/Cost").GetComponent<UILabel>().text);
		Tap(Ui + "ReviveTip/OK");
		// OK spends exactly the cost, and the hero is alive again.
		Assert.Equal(diamonds - cost, (int)UserData.instance.diamond);
		Assert.False(hero.IsDead());
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void TheEndlessFinishPanelShowsTheGiftsAndIsLeftByItsExitButton()
	{
		EnterLevel(399001);
		BattleTests.Begin();
		// Leaving through the pause panel's exit ends the endless run and shows its finish panel,
		// whose gold label must match the level's gold.
		UIBattleManager.instance.BtnExitForPausePanel();
		Assert.True(TestGame.StepUntil(() => GameObject.Find(Ui + "PVE/EndLessFinish/Exit") != null, 60));
		Assert.Equal(LevelDataManager.instance.gold.ToString(), GameObject.Find(Ui + "PVE/EndLessFinish/Gold").GetComponent<UILabel>().text);
		Tap(Ui + "PVE/EndLessFinish/Exit");
		Assert.True(TestGame.StepUntil(() => Application.loadedLevelName == "DemoMainScene", 300));
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void TheArcadeWinPanelsNextLevelButtonEntersTheNextStageAndARunLostThereIsRanked()
	{
		ShopTests.LoggedIn();
		ArcadeManager.instance.SetDataByIdx(1);	// the hero picked on the arcade screen
		LevelData.SetData(ArcadeCtrl.First_Level_ID, 1);
		SceneCtrl.ToGame();
		Assert.True(TestGame.StepUntil(() => Application.loadedLevelName == "Game" && LevelFlowCtrl.instance != null, 600));
		// The stage's enemies are expected in groups of 3 and then 4. Each group is killed with
		// hits equal to every enemy's maximum HP.
		foreach (int count in new[] { 3, 4 })
		{
			Assert.True(TestGame.StepUntil(() => EnemyCtrl.instance.existingEnemyCount == count, 300));
			// ToArray copies the enemies first, since killing them may change the list being
			// walked.
			foreach (Enemy e in EnemyCtrl.instance.GetExistingEnemies().ToArray())
				e.OnHit((int)e.GetMaxHp(), GlobalDef.enHitType.HIT_TYPE_NONE, ObjectManager.myPlayer, false);
		}
		Assert.True(TestGame.StepUntil(() => GameObject.Find(Ui + "Arcade/FinishWin/NextLevel") != null, 300));
		Tap(Ui + "Arcade/FinishWin/NextLevel");
		// NextLevel moves to the dungeon after ArcadeCtrl.First_Level_ID and reloads Game. The
		// wait then needs curStep 1 in the new scene.
		Assert.Equal(ArcadeCtrl.First_Level_ID + 1, LevelData.curDungeonId);
		Assert.True(TestGame.StepUntil(() => Application.loadedLevelName == "Game" && LevelFlowCtrl.instance != null && LevelFlowCtrl.instance.curStep == 1, 300));
		// The hero falls in the second stage and the player declines the revive: the run is scored by its first stage.
		MyPlayer hero = ObjectManager.myPlayer;
		hero.OnHit((int)hero.GetMaxHp(), GlobalDef.enHitType.HIT_TYPE_NONE, hero, false);
		Assert.True(TestGame.StepUntil(() => GameObject.Find(Ui + "ReviveTip") != null, 120));
		Tap(Ui + "ReviveTip/Cancel");
		Assert.True(TestGame.StepUntil(() => GameObject.Find(Ui + "Arcade/FinishLose") != null, 120));
		Servers.Account account;
		lock (Scenes.accounts)
			account = Scenes.accounts.ByToken(UserData.instance.token);
		// The server stores the arcade result on the account. The rank request must then list this
		// uid with the score of the first recorded stage.
		Assert.True(TestGame.StepUntil(() => account.arcade != null, 300));
		HttpMsgHandler.SendGetArcadeRankReq();
		Assert.True(TestGame.StepUntil(() => ArcadeRankManager.Instance().GetDataList().Any(r => r.uid == account.uid), 300));
		Assert.Equal(ArcadeCtrl.listRecord[0].score, ArcadeRankManager.Instance().GetDataList().Single(r => r.uid == account.uid).score);
		Assert.Empty(Host.Exceptions);
	}
}
