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

	// The main city, entered from the Menu once its login is answered, with the tutorial turned off by the close-guide toggle.
	static void EnterGame()
	{
		Assert.True(TestGame.StepUntil(() => !string.IsNullOrEmpty(UserData.instance.token) && !UITipManager.isWait));
		LoginUI.instance.closeGuideBtn.value = true;
		Tap("LoginUI/EnterGame");
		Assert.True(TestGame.StepUntil(() => Application.loadedLevelName == "DemoMainScene" && MainMenuManager.instance != null));
		Host.Step();
	}

	static void MainCity()
	{
		TestGame.Fresh();
		Host.LoadScene("Menu");
		EnterGame();
	}

	[Fact]
	public void ATrainingRaisedForItsPriceRaisesTheHerosAttributeAndIsSaved()
	{
		MainCity();
		TrainData train = TrainData.GetData(0);
		int price = train.getPrice(0), attribute = train.propertyID;
		float value = train.getPropertyValue(1);
		HeroData hero = HeroManager.instance.getMainHero();
		float before = hero.getMaxPro(attribute);
		UserData.instance.gold = price + 1;
		Tap("UI Root/MainMenu/Train");
		Transform row = GameObject.Find("UI Root/TrainSys/List/Scroll/Grid").transform.GetChild(0);
		Assert.Equal(price.ToString(), TestGame.Text(row, "Price"));
		row.Find("Upgrade").gameObject.SendMessage("OnClick");
		Assert.Equal(1, (int)UserData.instance.gold);
		Assert.Equal(before + value, hero.getMaxPro(attribute));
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
		MainCity();
		Tap("UI Root/MainMenu/HeadSetting");
		Transform grid = GameObject.Find("UI Root/UIHeadSetting/Icons/Scroll/Grid").transform;
		Assert.Equal(HeadSetting.instance.gotIconList.Count, grid.childCount);
		// The main hero's own head, besides the default icon chosen at first.
		int head = HeroManager.instance.getMainHero().templateID;
		Assert.NotEqual(head, HeadSetting.instance.myHeadIconId);
		Transform cell = Enumerable.Range(0, grid.childCount).Select(grid.GetChild).Single(c => c.GetComponent<UISprite>().spriteName == HeadSetting.GetSpriteName(head));
		cell.gameObject.SendMessage("OnClick");
		Assert.True(cell.Find("Selected").gameObject.activeSelf);
		Assert.Equal(head, PlayerPrefsX.GetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_HEAD_ICON_ID]));
		Servers.Account account = Scenes.accounts.ByToken(UserData.instance.token);
		Tap("UI Root/MainMenu/Rank");
		Assert.True(TestGame.StepUntil(() => { lock (Scenes.accounts) return account.rank != null; }, 300));
		Assert.Equal(head, account.rank.head);
		Assert.Empty(Host.Exceptions);
	}
}
