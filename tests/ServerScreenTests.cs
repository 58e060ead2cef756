using System;
using System.Linq;
using StandIn;
using UnityEngine;
using VitServer;
using Xunit;

// The screens a game server's answer opens: sign-in, rank, arena and plunder, each filled from the reply.
public class ServerScreenTests
{
	/// <summary>
	/// Waits up to 300 frames for the window to be active, steps one more frame, and fails on any
	/// logged exception before the child named wndName is read.
	/// </summary>
	static T Screen<T>(string wndName) where T : Component
	{
		Assert.True(TestGame.StepUntil(() => UIManager.instance.isActive(wndName), 300));
		Host.Step();
		Assert.Empty(Host.Exceptions);
		return UIManager.instance.transform.Find(wndName).GetComponent<T>();
	}

	static Transform[] Rows(Component grid)
	{
		// Cast<Transform> walks only direct children; inactive ones are dropped so hidden entries
		// are not counted as rows.
		return grid.transform.Cast<Transform>().Where(t => t.gameObject.activeSelf).ToArray();
	}

	static int Gold { get { return UserData.instance.getMoney((int)GlobalDef.MoneyType.MONEY_GOLD); } }

	[Fact]
	public void SignInShowsTheDaysRewardsAndSigningGivesTodaysOnce()
	{
		ShopTests.LoggedIn();
		// The lock is held while the shared account store and reward list change, as in every test
		// that seeds the servers.
		lock (Scenes.accounts)
		{
			// The guest account is the same in every test: not signed yet, so today is the first day.
			Servers.Account account = Scenes.accounts.ByToken(UserData.instance.token);
			// A default signDay and a zero count make today the first day, so signing pays the
			// first entry, 500.
			account.signDay = default(DateTime);
			account.signCount = 0;
			Scenes.gameServer.SignInRewards.Clear();
			Scenes.gameServer.SignInRewards.Add(new Item { type = 8, number = 500 });
			Scenes.gameServer.SignInRewards.Add(new Item { type = 8, number = 800 });
		}
		FuncWindowControl.Show(GlobalDef.UIState.UI_SIGNIN);
		SignManager sign = Screen<SignManager>("SignIn");
		// The rows come from the server's reply, so the grid is polled until both entries are
		// there.
		Assert.True(TestGame.StepUntil(() => Rows(sign.grid).Length == 2, 300));
		Assert.Equal(new[] { "500", "800" }, Rows(sign.grid).Select(r => TestGame.Text(r, "Num")));
		Assert.True(sign.btnSign.activeSelf);

		int gold = Gold;
		// SendMessage stands in for a tap on the button.
		sign.btnSign.SendMessage("OnClick");
		Assert.True(TestGame.StepUntil(() => Gold == gold + 500, 300));
		Assert.Empty(Host.Exceptions);
		Assert.False(sign.btnSign.activeSelf);
		Assert.True(sign.transform.Find(UIShowSuccessWindow.PopupName).gameObject.activeSelf);
		// A second sign-in the same day is refused.
		sign.OnSignClick();
		// Runs the host briefly so a refused request would have landed before gold is compared.
		Host.Run(1);
		Assert.Equal(gold + 500, Gold);
		Assert.Equal(TextDataManager.GetText("Tip_NoRepeatSign"), UITipManager.instance.pnlNormal.labText.text);
		Assert.Empty(Host.Exceptions);
		// The flag outlives the test (a static manager): later logins must not open the window.
		SignInDataManager.getInstance().showSignIn = false;
	}

	[Fact]
	public void RankListsTheServersRowsAndThePlayersOwnPlace()
	{
		ShopTests.LoggedIn();
		lock (Scenes.accounts)
			Scenes.accounts.Create().rank = new MsgRankListReq { username = "Champion", level = 40, fight = int.MaxValue };
		FuncWindowControl.Show(GlobalDef.UIState.UI_LIEUT_RANK);
		RankUIManager rank = Screen<RankUIManager>("Rank");
		Transform[] rows = Rows(rank.grid);
		Assert.Equal(RankDataManager.instance.rankList.Count, rows.Length);
		Assert.Equal("1  Champion  Lv.40  " + int.MaxValue, rows[0].GetComponent<UILabel>().text);
		string own = rank.ownRank.text;
		// ownRank holds a 1-based place: "3" is checked against rows[2], whose text must begin "3
		// " and then the player's name.
		Assert.StartsWith(own + "  " + UserData.instance.userName + "  ", rows[int.Parse(own) - 1].GetComponent<UILabel>().text);
		// The player's own figure is fighting truncated to an int.
		Assert.Equal(((int)UserData.instance.fighting).ToString(), rank.ownNumber.text);
	}

	[Fact]
	public void ArenaListsTheOpponentsAndARowStartsTheFightAgainstThatPlayer()
	{
		ShopTests.LoggedIn();
		Servers.Account rival;
		lock (Scenes.accounts)
		{
			rival = Scenes.accounts.Create();
			Hero_Data hero = PVPRankData._instance.getData(HeroManager.instance.getMainHero(), 1);
			// Rank 0 and power 999 give the first row "0  Rival  999"; the main hero's level-1
			// data fills both hero slots.
			rival.pvp = new PVP_Data { guid = rival.uid, name = "Rival", rank = 0, fightPower = 999, hero = hero, generalHero = hero };
		}
		PVPRankData._instance.fightTimes = 5;
		FuncWindowControl.Show(GlobalDef.UIState.UI_PVP);
		PVPUIManager pvp = Screen<PVPUIManager>("PVP_UI");
		Transform[] rows = Rows(pvp.grid);
		Assert.Equal(PVPRankData._instance.pvpList.Count, rows.Length);
		Assert.Equal("0  Rival  999", rows[0].GetComponent<UILabel>().text);
		Assert.Contains(rows, r => r.GetComponent<UILabel>().text.Contains("  " + UserData.instance.userName + "  "));
		Assert.Equal("5/5", pvp.times.text);

		// With no fights left today a tap starts none.
		PVPRankData._instance.fightTimes = 0;
		// With zero fights left the tap only shows the tip, so fightOtherData is never set to the
		// rival.
		rows[0].gameObject.SendMessage("OnClick");
		Assert.Equal("No arena fights left today", UITipManager.instance.pnlNormal.labText.text);
		Assert.NotEqual(rival.uid, PVPRankData._instance.fightOtherData.guid);
		PVPRankData._instance.fightTimes = 5;
		rows[0].gameObject.SendMessage("OnClick");
		// A started fight sets enemyPlayer and takes one fight, 5 to 4, which the times label then
		// shows as "4/5".
		Assert.True(TestGame.StepUntil(() => PVPManager.instance.enemyPlayer != null && PVPRankData._instance.fightTimes == 4, 300));
		Assert.Equal("4/5", pvp.times.text);
		Assert.Equal(rival.uid, PVPRankData._instance.fightOtherData.guid);
		// The server records the chosen opponent on the player's own account, found by the guid as
		// an int uid.
		Assert.Equal(rival.uid, Scenes.accounts.ByUid((int)UserData.instance.guid).pvpTarget);
		Assert.Empty(Host.Exceptions);
	}
}
