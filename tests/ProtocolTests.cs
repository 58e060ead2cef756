using System.IO;
using VitServer;
using Xunit;

public class ProtocolTests
{
	[Fact]
	public void NestedAndRepeatedFieldsSurviveARoundTrip()
	{
		MsgMailListRep rep = new MsgMailListRep();
		VitServer.Mail mail = new VitServer.Mail { mailId = 7, title = "t", read = 0, content = "" };
		mail.mailReward.Add(new Item { type = 1, item = 510001, number = 3 });
		mail.mailReward.Add(new Item { type = 2, item = 0, number = 50 });
		rep.mailList.Add(mail);
		rep.mailList.Add(new VitServer.Mail { mailId = 8 });

		MemoryStream stream = new MemoryStream();
		ProtobufDispatcher.Model.Serialize(stream, rep);
		stream.Position = 0;
		MsgMailListRep back = (MsgMailListRep)ProtobufDispatcher.Model.Deserialize(stream, null, typeof(MsgMailListRep));

		Assert.Equal(2, back.mailList.Count);
		Assert.Equal(7, back.mailList[0].mailId);
		Assert.Equal("t", back.mailList[0].title);
		Assert.Equal("", back.mailList[0].content);
		Assert.Null(back.mailList[0].sendName);
		Assert.Equal(2, back.mailList[0].mailReward.Count);
		Assert.Equal(510001, back.mailList[0].mailReward[0].item);
		Assert.Equal(50, back.mailList[0].mailReward[1].number);
		Assert.Equal(8, back.mailList[1].mailId);
		Assert.Empty(back.mailList[1].mailReward);
	}

	[Fact]
	public void TheErrorReplyReachesItsHandlerAndAnUnknownIdNone()
	{
		int code = 0;
		ProtobufDispatcher.getInstance().RegisterMessageCallback<MsgErrorCodeRep>(rep => code = rep.code, 30001);
		ProtobufDispatcher.getInstance().Dispatch(ProtobufDispatcher.Pack(30001, new MsgErrorCodeRep { code = 4 }));
		Assert.Equal(4, code);
		Assert.Equal(-1, ProtobufDispatcher.getInstance().Dispatch(ProtobufDispatcher.Pack(39999, new MsgErrorCodeRep())));
	}
}
