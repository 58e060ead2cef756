/*
 * Checks the client's message layer against the game server in Scenes. It covers a protobuf round
 * trip of a nested mail list through ProtobufDispatcher.Model, and the sign-in and mail data a
 * guest login brings into their managers. It also checks how an error reply for a bad token
 * reaches HttpMsgHandler, and the sign-in flow on both the client and the server side. GuestLogin
 * is shared with other test classes as their way to get a token and the matching server account.
 */
using System.Linq;
using System;
using System.IO;
using StandIn;
using UnityEngine;
using VitServer;
using Xunit;

public class ProtocolTests
{
	// A guest login as LoginUI starts it; its callback sends the common requests.
	public static Servers.Account GuestLogin()
	{
		HttpMsgHandler.loginGuest();
		// The token starts empty, so a non-empty token means the login answer has arrived.
		Assert.True(TestGame.StepUntil(() => UserData.instance.token != ""));
		return Scenes.accounts.ByToken(UserData.instance.token);
	}

	static string TipText()
	{
		return UITipManager.instance.pnlNormal.labText.text;
	}

	[Fact]
	public void NestedAndRepeatedFieldsSurviveARoundTrip()
	{
		MsgMailListRep rep = new MsgMailListRep();
		VitServer.Mail mail = new VitServer.Mail { mailId = 7, title = "t", read = 0, content = "" };
		mail.mailReward.Add(new Item { type = 1, item = 510001, number = 3 });
		mail.mailReward.Add(new Item { type = 2, item = 0, number = 50 });
		rep.mailList.Add(mail);
		// The second mail has no rewards, which checks that an empty repeated field comes back as
		// an empty list.
		rep.mailList.Add(new VitServer.Mail { mailId = 8 });

		MemoryStream stream = new MemoryStream();
		ProtobufDispatcher.Model.Serialize(stream, rep);
		// Rewinds the stream so Deserialize reads from the start.
		stream.Position = 0;
		MsgMailListRep back = (MsgMailListRep)ProtobufDispatcher.Model.Deserialize(stream, null, typeof(MsgMailListRep));

		Assert.Equal(2, back.mailList.Count);
		Assert.Equal(7, back.mailList[0].mailId);
		Assert.Equal("t", back.mailList[0].title);
		// Content set to an empty string comes back empty, but the sendName that was never set
		// comes back null.
		Assert.Equal("", back.mailList[0].content);
		Assert.Null(back.mailList[0].sendName);
		Assert.Equal(2, back.mailList[0].mailReward.Count);
		Assert.Equal(510001, back.mailList[0].mailReward[0].item);
		Assert.Equal(50, back.mailList[0].mailReward[1].number);
		Assert.Equal(8, back.mailList[1].mailId);
		Assert.Empty(back.mailList[1].mailReward);
	}

	[Fact]
	public void AfterAGuestLoginTheSignInInfoAndTheMailListReachTheirManagers()
	{
		TestGame.Launch();
		// Resets the sign-in manager's data so that the wait below sees a reward list from this
		// login's reply.
		SignInDataManager.getInstance().decode(0, null, 0);
		string title = "welcome " + Guid.NewGuid();
		Scenes.gameServer.AddMail(new VitServer.Mail { title = title, sendName = "GM", sendTime = "2024-01-01", content = "c", mailReward = { new Item { type = 8, number = 300 } } });

		Servers.Account account = GuestLogin();
		Assert.True(TestGame.StepUntil(() => SignInDataManager.getInstance().rewardList != null && MailDataManager.getInstance().mailDataList.Values.Any(m => m.title == title)));
		// A guest's user name is its numeric uid as text.
		Assert.Equal(account.uid.ToString(), UserData.instance.userName);
		Assert.Equal(account.signCount, SignInDataManager.getInstance().lastIndex);
		Assert.NotEqual(0, SignInDataManager.getInstance().signed);
		global::Mail mail = Assert.Single(MailDataManager.getInstance().mailDataList.Values, m => m.title == title);
		// The server mail's type 8 reward of 300 arrives as the first reward entry.
		Assert.Equal(300, mail.reward[0].number);
		Assert.True(MailDataManager.getInstance().hasNew());
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void ABadTokenIsAnsweredWithAnErrorThatReachesOnError()
	{
		TestGame.Launch();
		// -1 stands for no error yet, so the wait ends once the error handler stores the reply's
		// code.
		HttpMsgHandler.currentErrorCode = -1;
		HttpMsgHandler.sendGetMailList("not-a-token");
		Assert.True(TestGame.StepUntil(() => HttpMsgHandler.currentErrorCode != -1));
		// Code 3 with "invalid token" is the server's answer to a token it does not know.
		Assert.Equal(3, HttpMsgHandler.currentErrorCode);
		Assert.Equal("invalid token", HttpMsgHandler.currentErrorContent);
		Assert.Equal(-1, ProtobufDispatcher.getInstance().Dispatch(ProtobufDispatcher.Pack(39999, new MsgErrorCodeRep())));
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void SigningInMarksTheDaySoASecondSignInGivesNoReward()
	{
		TestGame.Launch();
		lock (Scenes.accounts)
		{
			// The server's sign-in rewards are replaced, under the account lock, with one type 8
			// item of 500, which the test expects to add 500 gold.
			Scenes.gameServer.SignInRewards.Clear();
			Scenes.gameServer.SignInRewards.Add(new Item { type = 8, item = 0, number = 500 });
		}
		SignInDataManager.getInstance().decode(0, null, 0);
		Servers.Account account = GuestLogin();
		Assert.True(TestGame.StepUntil(() => SignInDataManager.getInstance().rewardList != null));
		// Clears the server's record of the last sign-in and the count so today can be signed
		// again. The reply to the re-sent info request then sets signed to 2, and signing below
		// turns it to 1.
		lock (Scenes.accounts) { account.signDay = default(DateTime); account.signCount = 0; }
		HttpMsgHandler.sendSignInInfo(UserData.instance.token);
		Assert.True(TestGame.StepUntil(() => SignInDataManager.getInstance().signed == 2));
		// A bare SignManager with only btnSign set is enough for OnSignClick, and the button is
		// hidden once the player has signed.
		SignManager sign = new GameObject("SignIn").AddComponent<SignManager>();
		sign.btnSign = new GameObject("BtnSign");
		int gold = UserData.instance.gold;

		sign.OnSignClick();
		Assert.True(TestGame.StepUntil(() => SignInDataManager.getInstance().signed == 1));
		Assert.Equal(gold + 500, (int)UserData.instance.gold);
		Assert.Equal(1, SignInDataManager.getInstance().lastIndex);
		Assert.False(sign.btnSign.activeSelf);

		// The client refuses at once; the server refuses a request sent anyway.
		sign.OnSignClick();
		Assert.Equal(TextDataManager.GetText("Tip_NoRepeatSign"), TipText());
		// BtnOK closes the tip, so the next wait sees the server's refusal open it again.
		UITipManager.instance.BtnOK();
		HttpMsgHandler.sendSignIn(UserData.instance.token);
		Assert.True(TestGame.StepUntil(() => UITipManager.instance.pnlNormal.gameObject.activeSelf));
		Assert.Equal(TextDataManager.GetText("Tip_NoRepeatSign"), TipText());
		Assert.Equal(gold + 500, (int)UserData.instance.gold);
		// The server's count stays at 1 and gold at gold + 500, so the second request gave
		// nothing.
		Assert.Equal(1, account.signCount);
		Assert.Empty(Host.Exceptions);
	}
}
