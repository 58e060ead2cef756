using StandIn;
using UnityEngine;
using Xunit;

// The program's start as the example runs it: its scene builders, the server stand-ins and the player's taps.
public class StartTests
{
	internal static bool PlayUntil(PlayerTaps player, System.Func<bool> condition)
	{
		return TestGame.StepUntil(() => { player.Play(); return condition(); }, 6000);
	}

	[Fact]
	public void TheStartLogsInAsAGuestAndReachesTheMainCityWithTheProfileWritten()
	{
		TestGame.Fresh();
		Host.LoadScene("Menu");
		PlayerTaps player = new PlayerTaps();
		Assert.True(PlayUntil(player, () => Application.loadedLevelName == "DemoMainScene"));
		Servers.Account account = Scenes.accounts.ByToken(UserData.instance.token);
		Assert.NotNull(account);
		Assert.Equal(account.uid, UserData.instance.guid);
		// The profile keeps the uid and token where LocalData.saveGuidAndToken writes them.
		Assert.Equal(account.uid.ToString(), PlayerPrefsX.GetString(UserDataDef.UserProName[7]));
		Assert.Equal(account.token, PlayerPrefsX.GetString(UserDataDef.UserProName[8]));
		Assert.NotNull(MainMenuManager.instance);
		Assert.NotNull(UIDungeonMap3D.instance.m_root.Find(StaticDungeon.Instance().allID[0].ToString()));
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void TheFirstStageEnteredFromTheMapIsPlayedToItsEndAndItsResultKept()
	{
		TestGame.Fresh();
		Host.LoadScene("Menu");
		PlayerTaps player = new PlayerTaps();
		int first = StaticDungeon.Instance().allID[0];
		Assert.True(PlayUntil(player, () => player.battles == 1 && Application.loadedLevelName == "DemoMainScene"));
		int gold = UserData.instance.gold;
		Assert.True(PlayUntil(player, () => player.Done));
		Assert.Equal(3, (int)DungeonDataManager.GetStaticData(first).star);	// cleared in time with over half of his health
		Assert.True(UserData.instance.gold > gold);
		Assert.Empty(Host.Exceptions);
	}
}
