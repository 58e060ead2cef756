/*
 * Opens the training, head setting and cloud save screens from the main city reached through
 * SceneTests.MainCity, and taps them by hierarchy path. It checks what each screen stores in
 * PlayerPrefs and what reaches the in-process server. Taps here go straight through
 * GameObject.Find and SendMessage, with no visibility check. Sent counts requests by scanning the
 * game's own log lines under a lock on Host.LogLines, which lets the cloud save test show that a
 * refused check sent no profile.
 */
using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;

// The training, head setting and cloud save screens, reached from the main city's menu by a tap.
public class PlayerScreenTests
{
	static void Tap(string path)
	{
		GameObject.Find(path).SendMessage("OnClick");
	}

	// How many requests to that url the game has sent, by its own log.
	static int Sent(string url)
	{
		// A line counts only if it ends with "url = " followed by the url, so another path that
		// merely contains the url does not match.
		lock (Host.LogLines) return Host.LogLines.Count(l => l.EndsWith("url = " + url));
	}

	[Fact]
	public void ATrainingRaisedForItsPriceRaisesTheHerosAttributeAndIsSaved()
	{
		SceneTests.MainCity();
		TrainData train = TrainData.GetData(0);
		int price = train.getPrice(0), attribute = train.propertyID;
		float value = train.getPropertyValue(1);
		HeroData hero = HeroManager.instance.getMainHero();
		float before = hero.getMaxPro(attribute);
		// Gold is set one above the level-0 price, so one raise leaves exactly 1 and the second
		// raise is short.
		UserData.instance.gold = price + 1;
		Tap("UI Root/MainMenu/Train");
		Transform row = GameObject.Find("UI Root/TrainSys/List/Scroll/Grid").transform.GetChild(0);
		Assert.Equal(price.ToString(), TestGame.Text(row, "Price"));
		row.Find("Upgrade").gameObject.SendMessage("OnClick");
		Assert.Equal(1, (int)UserData.instance.gold);
		Assert.Equal(before + value, hero.getMaxPro(attribute));
		// Training levels persist as an int array in PlayerPrefs, with index 0 holding this
		// training.
		Assert.Equal(1, PlayerPrefsX.GetIntArray(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_TRAINSKILL_LEVEL])[0]);
		Assert.Equal("Lv1", TestGame.Text(row, "Level"));
		// Short of gold: the not-enough-gold tip, nothing raised.
		row.Find("Upgrade").gameObject.SendMessage("OnClick");
		Assert.Equal(TextDataManager.GetText("Tip_NoMoney"), UITipManager.instance.pnlSure.labText.text);
		Assert.Equal(1, UserData.instance.getTrainLevelByIdx(0));
		// A training at its top level is not raised.
		UserData.instance.setTrainLevelByIdx(1, TrainData.GetData(1).max_lv);
		UserData.instance.gold = 100000;
		row.parent.GetChild(1).Find("Upgrade").gameObject.SendMessage("OnClick");
		Assert.Equal(100000, (int)UserData.instance.gold);
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void AHeadIconTappedIsSavedAndSentInTheNextRankRequest()
	{
		SceneTests.MainCity();
		Tap("UI Root/MainMenu/HeadSetting");
		Transform grid = GameObject.Find("UI Root/UIHeadSetting/Icons/Scroll/Grid").transform;
		// The grid has one cell for each head icon the player has.
		Assert.Equal(HeadSetting.instance.gotIconList.Count, grid.childCount);
		// The main hero's own head, besides the default icon chosen at first.
		int head = HeroManager.instance.getMainHero().templateID;
		Assert.NotEqual(head, HeadSetting.instance.myHeadIconId);
		// Single requires exactly one cell showing the sprite for the main hero's head.
		Transform cell = Enumerable.Range(0, grid.childCount).Select(grid.GetChild).Single(c => c.GetComponent<UISprite>().spriteName == HeadSetting.GetSpriteName(head));
		cell.gameObject.SendMessage("OnClick");
		Assert.True(cell.Find("Selected").gameObject.activeSelf);
		Assert.Equal(head, PlayerPrefsX.GetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_HEAD_ICON_ID]));
		Servers.Account account = Scenes.accounts.ByToken(UserData.instance.token);
		Tap("UI Root/MainMenu/Rank");
		// The rank request is what carries the head to the server, so the test waits for the
		// account's rank record to appear.
		Assert.True(TestGame.StepUntil(() => { lock (Scenes.accounts) return account.rank != null; }, 300));
		Assert.Equal(head, account.rank.head);
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void TheCloudSaveUploadsOnceAndDownloadsOnceADay()
	{
		SceneTests.MainCity();
		System.DateTime today = System.DateTime.Now;
		Scenes.gameServer.Now = () => today;
		Servers.Account account = Scenes.accounts.ByToken(UserData.instance.token);
		Tap("UI Root/MainMenu/CloudSave");
		Tap("UI Root/AccountData/Upload");
		Assert.True(TestGame.StepUntil(() => { lock (Scenes.accounts) return account.profile != null; }, 300));
		// A second upload the same day: the check is refused and the profile is not sent.
		bool answered = false;
		// The callback for message 20057 records that an answer came and then hands it on to the
		// game's own handler, so the game still acts on it.
		ProtobufDispatcher.getInstance().RegisterMessageCallback<VitServer.MsgInfoUploadCheckRep>(r => { answered = true; return HttpMsgHandler.OnCheckUserInfoUpload(r); }, 20057);
		Tap("UI Root/AccountData/Upload");
		Assert.True(TestGame.StepUntil(() => answered, 300));
		// The log still shows one /infoUpdate request, and the server has counted one upload.
		Assert.Equal(1, Sent("/infoUpdate"));
		Assert.Equal(1, account.uploads.Value);

		Tap("UI Root/AccountData/Download");
		UITipPanel sure = UITipManager.instance.pnlSure;
		Assert.True(TestGame.StepUntil(() => sure.gameObject.activeSelf, 300));
		sure.transform.Find("OK").gameObject.SendMessage("OnClick");
		// The profile is read back and the main city loaded again.
		MainMenuManager menu = MainMenuManager.instance;
		// A MainMenuManager instance different from the one held before shows that the main city
		// was loaded again.
		Assert.True(TestGame.StepUntil(() => MainMenuManager.instance != null && MainMenuManager.instance != menu, 300));
		Host.Step();
		Assert.Equal(1, account.downloads.Value);
		Tap("UI Root/MainMenu/CloudSave");
		Tap("UI Root/AccountData/Download");
		UITipPanel tip = UITipManager.instance.pnlNormal;
		// A second download on the same day is refused with the no-daily-count tip, and the
		// server's count stays at 1.
		Assert.True(TestGame.StepUntil(() => tip.gameObject.activeSelf && tip.labText.text == TextDataManager.GetText("UI_TEXT_DOWNLOAD_DATA_NO_DAILY_COUNT"), 300));
		Assert.Equal(1, account.downloads.Value);
		Assert.Empty(Host.Exceptions);
	}
}
