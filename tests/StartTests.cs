using StandIn;
using Xunit;

public class StartTests
{
	[Fact]
	public void TheMenuSceneLogsInAsAGuestAndKeepsTheIssuedToken()
	{
		TestGame.Fresh();
		Host.LoadScene("Menu");
		Assert.True(TestGame.StepUntil(() => UserData.instance.token != ""));
		Servers.Account account = Scenes.accounts.ByToken(UserData.instance.token);
		Assert.NotNull(account);
		Assert.Equal(account.uid, UserData.instance.guid);
	}
}
