/*
 * Tests how the profile and small stores persist and reach the server. LocalData saves and reads
 * the profile through PlayerPrefs, and a relaunch clears the singletons and the host while the
 * saved prefs file stays behind. HttpMsgHandler uploads and downloads the profile, sends the user
 * report and asks for the arcade rank from the in-process server reached through Scenes. Each test
 * either launches the game first or works on bare tables and prefs, and the network tests poll
 * with TestGame.StepUntil until the reply arrives.
 */
using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;

public class CoreTests
{
	// What a new process does: the engine, the prefs and the singletons are gone; the prefs file stays.
	static void Relaunch()
	{
		// The order matters: singletons and host are cleared first, so the InitInstance added last
		// starts against empty state and can only get data from the saved prefs.
		MonoInstancePool.ResetAllInstance();
		Host.Reset();
		new GameObject("InitInstance").AddComponent<InitInstance>();
	}

	[Fact]
	public void TheProfileSurvivesASaveAndAFreshRead()
	{
		TestGame.Launch();
		UserData.instance.gold = 1234;
		UserData.instance.diamond = 56;
		UserData.instance.vipExp = 7;
		UserData.instance.soundSwitch = false;
		LocalData.instance().SaveData();
		MonoInstancePool.ResetAllInstance();
		// A reset singleton comes back with the starting gold, so the 1234 read below can only
		// come from the save.
		Assert.Equal(InitData.instance().initGold, UserData.instance.gold);

		LocalData.instance().readData();
		Assert.Equal(1234, (int)UserData.instance.gold);
		Assert.Equal(56, (int)UserData.instance.diamond);
		Assert.Equal(7, (int)UserData.instance.vipExp);
		Assert.False(UserData.instance.soundSwitch);
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void ASecondLaunchReadsTheFirstLaunchsProfile()
	{
		TestGame.Launch();
		int gold = InitData.instance().initGold;
		Assert.Equal(gold, (int)UserData.instance.gold);
		// Writes the prefs to the file that survives the host reset in Relaunch.
		PlayerPrefs.Save();

		// The first launch saved under the device key, then again under the uid key the next launch reads.
		Relaunch();
		Assert.Equal(gold, (int)UserData.instance.gold);
		UserData.instance.gold = gold + 1;
		LocalData.instance().SaveData();
		// A second relaunch proves that SaveData also writes under the key a launch reads, not
		// only the first launch.
		Relaunch();
		Assert.Equal(gold + 1, (int)UserData.instance.gold);
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void TrainingRowsComeFromTheTable()
	{
		TrainData first = TrainData.GetData(0);
		Assert.Equal("Training 1", first.name);
		Assert.Equal("train_1", first.icon);
		Assert.Equal(100, first.price);
		// The row holds 14 for property 3 and 0 for property 0.
		Assert.Equal(14f, first.getPropertyValue(3));
		Assert.Equal(0f, first.getPropertyValue(0));
		Assert.Equal(200, TrainData.GetData(1).price);
	}

	[Fact]
	public void ArraysKeepTheirItemsThroughPlayerPrefsX()
	{
		TestGame.Fresh();
		// The negative value, zero and int.MaxValue must all come back exactly.
		PlayerPrefsX.SetIntArray("ints", new[] { 3, -1, 0, 2147483647 });
		Assert.Equal(new[] { 3, -1, 0, 2147483647 }, PlayerPrefsX.GetIntArray("ints"));
		PlayerPrefsX.SetIntArray("ints", new int[0]);
		// An empty array still sets the key but reads back empty, the same as a key that was never
		// set.
		Assert.True(PlayerPrefsX.hasKey("ints"));
		Assert.Empty(PlayerPrefsX.GetIntArray("ints"));
		Assert.Empty(PlayerPrefsX.GetIntArray("missing"));
		PlayerPrefsX.SetBoolArray("bools", new[] { true, false, true });
		Assert.Equal(new[] { true, false, true }, PlayerPrefsX.GetBoolArray("bools"));
		// The comma inside an item, the empty item and the non-ASCII text must survive, so neither
		// a separator nor an empty entry can split or drop an item.
		string[] texts = { "a,b", "", "名字" };
		PlayerPrefsX.SetStringArray("strings", texts);
		Assert.Equal(texts, PlayerPrefsX.GetStringArray("strings"));
		PlayerPrefsX.SetStringArray("strings", new string[0]);
		Assert.Empty(PlayerPrefsX.GetStringArray("strings"));
		Assert.Empty(PlayerPrefsX.GetStringArray("missing"));
	}

	[Fact]
	public void TheSweepCountIsKeptInItsLocalIntStore()
	{
		TestGame.Launch();
		UserData.instance.SetClearLevel(5);
		UserData.instance.SaveClearLevel();
		// The value is zeroed in memory before LoadData, so the 5 must come from the store.
		LocalData29.instance.SetData(ED_29.ClearCount, 0);
		LocalData29.instance.LoadData();
		Assert.Equal(5, LocalData29.instance.GetData(ED_29.ClearCount));
		Assert.Equal(0, LocalData29.instance.GetData(ED_29.InputMode));

		// A stored value missing a key reads that key's default.
		PlayerPrefs.SetString("LocalData29", "{\"InputMode\":2}");
		LocalData29.instance.LoadData();
		Assert.Equal(2, LocalData29.instance.GetData(ED_29.InputMode));
		Assert.Equal(0, LocalData29.instance.GetData(ED_29.ClearCount));
		// AddData adds to the current value, so 0 plus 3 gives 3.
		LocalData29.instance.AddData(ED_29.ClearCount, 3);
		Assert.Equal(3, LocalData29.instance.GetData(ED_29.ClearCount));
	}

	[Fact]
	public void TheProfileIsUploadedAndDownloadedBack()
	{
		TestGame.Launch();
		new GameObject("Account").AddComponent<AccountManager>();
		Servers.Account account = ProtocolTests.GuestLogin();
		// The server copy is cleared so that the NotNull below can only be met by this upload.
		lock (Scenes.accounts) account.profile = null;
		UserData.instance.gold = 4321;
		UserData.instance.vipExp = 9;
		UserData.instance.setTrainLevelByIdx(2, 3);
		LocalData.instance().SaveData();
		HttpMsgHandler.updateUserInfo();
		// GlobalData.isSaveData going false marks the end of the upload.
		Assert.True(TestGame.StepUntil(() => !GlobalData.isSaveData));
		Assert.NotNull(account.profile);

		// The local values are overwritten and saved, so the values checked below can only come
		// from the download.
		UserData.instance.gold = 1;
		UserData.instance.vipExp = 0;
		UserData.instance.setTrainLevelByIdx(2, 0);
		LocalData.instance().SaveData();
		HttpMsgHandler.getUserInfo(UserData.instance.token);
		Assert.True(TestGame.StepUntil(() => UserData.instance.gold != 1));
		Assert.Equal(4321, (int)UserData.instance.gold);
		Assert.Equal(9, (int)UserData.instance.vipExp);
		Assert.Equal(3, UserData.instance.getTrainLevelByIdx(2));
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void TheUserReportSendsTheSavedValuesUnderTheNamesItReads()
	{
		TestGame.Launch();
		ProtocolTests.GuestLogin();
		VitServer.MsgUserMonitorReq report = null;
		// Polls the server's received reports, under the accounts lock, for the monitor request
		// carrying this login's token.
		Assert.True(TestGame.StepUntil(() => { lock (Scenes.accounts) report = Scenes.gameServer.Reports.OfType<VitServer.MsgUserMonitorReq>().FirstOrDefault(r => r.token == UserData.instance.token); return report != null; }));
		Assert.Equal((int)InitData.instance().initGold, report.intInfo.Single(v => v.key == "gold").value);
		Assert.Equal((int)InitData.instance().initDiamond, report.intInfo.Single(v => v.key == "diamond").value);
		Assert.Equal(1, report.intInfo.Single(v => v.key == "level").value);
		Assert.NotEmpty(report.arrayInfo.Single(v => v.key == "mainHero").value);
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void TheArcadeRankAnswersOnAFirstLaunch()
	{
		TestGame.Launch();
		ProtocolTests.GuestLogin();
		HttpMsgHandler.SendGetArcadeRankReq();
		ArcadeRankManager rank = ArcadeRankManager.Instance();
		// Also stops on any logged exception, so a failure shows up in the next assert instead of
		// as a timeout.
		Assert.True(TestGame.StepUntil(() => rank.GetSelfData().uid == (int)UserData.instance.guid || Host.Exceptions.Count > 0));
		Assert.Empty(Host.Exceptions);
		Assert.Equal(0, rank.GetSelfData().score);
	}

	[Fact]
	public void AnAdClickIsLoggedWithItsAttributes()
	{
		TestGame.Launch();
		AndroidScript.instance.AdClickResult("success");
		Assert.Equal("Event(ads, {status=click})", Umeng.Analytics.calls.Last());
	}
}
