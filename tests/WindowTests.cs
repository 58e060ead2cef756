using System;
using System.Linq;
using StandIn;
using UnityEngine;
using VitServer;
using Xunit;

// The windows a main-city button or the game's own caller opens: arcade, plunder, arena rank-up, the legendary
// set, settings, GM, the account windows, VIP, mail and the lottery result, each doing its job from its buttons.
public class WindowTests
{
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
		view.Find(path).gameObject.SendMessage("OnClick");
	}

	[Fact]
	public void ClosingTheRulesBringsBackTheOneAccountWindow()
	{
		MainCity(false);
		FuncWindowControl.Show(GlobalDef.UIState.UI_ACCOUNT);
		AccountManager accounts = AccountManager.instance;
		Transform account = accounts.getPanel("Account");
		Assert.True(account.gameObject.activeSelf);
		Click(account, "Rules");
		Transform rules = accounts.getPanel("AccountRules");
		Assert.False(account.gameObject.activeSelf);
		Assert.StartsWith("An account", TestGame.Text(rules, "Text"));
		Click(rules, "Close");
		Assert.False(rules.gameObject.activeSelf);
		Assert.True(account.gameObject.activeSelf);
		Assert.Single(Host.Objects, o => o.GetComponent<AccountSystem>() != null);
		// The menu button closes the same window.
		FuncWindowControl.Show(GlobalDef.UIState.UI_ACCOUNT);
		Assert.False(account.gameObject.activeSelf);
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void TheArcadeScreenShowsTheRankAndStartsARunWithTheChosenHero()
	{
		MainCity(true);
		Transform arcade = Open(GlobalDef.UIState.UI_ArcadeRank, "UI_JieJiManager");
		Assert.Equal(ArcadeRankManager.Instance().GetSelfData().score.ToString(), TestGame.Text(arcade, "Self/Score"));
		Assert.Equal("Spearman", TestGame.Text(arcade, "Heroes/Hero2"));
		Click(arcade, "Heroes/Hero2");
		Assert.True(arcade.Find("Heroes/Hero2/Selected").gameObject.activeSelf);
		Assert.False(arcade.Find("Heroes/Hero1/Selected").gameObject.activeSelf);
		Click(arcade, "Start");
		Assert.True(TestGame.StepUntil(() => Application.loadedLevelName == "Game"));
		Assert.Equal(2, ArcadeManager.instance.player.selectIdx);
		Assert.Equal(ArcadeCtrl.First_Level_ID, LevelData.curDungeonId);
		Assert.Equal(GlobalDef.LevelType.Arcade, LevelData.levelType);
		Assert.Empty(Host.Exceptions);
	}
}
