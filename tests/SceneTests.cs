using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;

// The scenes' objects as the start builds them, reached by the player's taps: the Menu's windows and toggle,
// the main city's buttons and dungeon panel, and the battle's skill buttons and finish panels.
public class SceneTests
{
	const string Ui = "UI Root/Camera/UIBattleManager/";
	static bool offered;

	static void Tap(string path)
	{
		GameObject.Find(path).SendMessage("OnClick");
	}

	// The Menu, once the guest login and the requests it sends are answered.
	static void Menu()
	{
		TestGame.Fresh();
		Host.LoadScene("Menu");
		Assert.True(TestGame.StepUntil(() => !string.IsNullOrEmpty(UserData.instance.token) && !UITipManager.isWait));
	}

	// The main city, entered from the Menu with the tutorial turned off by the close-guide toggle.
	static void MainCity()
	{
		Menu();
		LoginUI.instance.closeGuideBtn.value = true;
		Tap("LoginUI/EnterGame");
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
		Host.PressKey(KeyCode.Escape);
		Host.Step();
		Assert.False(LoginUI.instance.helpWindow.gameObject.activeSelf);
		Assert.False(Host.QuitRequested);
		Tap("LoginUI/Setting/Service");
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
		Assert.Equal(gift.id, GiftBagDataManager.instance.currentBagId);
		Assert.True(UIManager.instance.isActive("GetGiftBagPanel"));
		// The GM button shows only while the server's GM switch is on.
		Assert.False(menu.btnGM.activeSelf);
		HttpMsgHandler.OnGMRep(new VitServer.MsgGMRep { result = 1 });
		menu.btnGM.SendMessage("OnClick");
		Assert.Equal(1, menu.btnGM.transform.childCount);
		HttpMsgHandler.OnGMRep(new VitServer.MsgGMRep { result = 0 });
		Assert.False(menu.btnGM.activeSelf);
		Assert.Empty(Host.Exceptions);
	}
}
