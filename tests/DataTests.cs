using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;

// The table rows the code names and the game server stand-in's computed answers: first-charge award, collection
// bonuses, daily tasks, the fetched shop, the daily download limit and activity claims.
public class DataTests
{
	[Fact]
	public void TheFirstChargeAwardGivesItsNamedHeroAndItsWeapon()
	{
		ShopTests.LoggedIn();
		Host.PayAnswersPaid = true;
		FirstChargeGiftAwardItem award = FirstChargeGiftManager.instance.GetCurItem();
		ShopManager.instance.Buy(101);	// 300 diamonds for 30 yuan, the first charge
		Host.Run(5);
		HeroData hero = HeroManager.instance.getGeneralDict().Values.Single(h => h.templateID == award.heroID);
		Assert.False(string.IsNullOrEmpty(hero.name));
		Assert.Contains(BagManager.instance.getEquipmentBag().GetList(), e => e.templateID == award.weaponID);
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void ARecruitedGeneralGivesItsTypeAndCampACollectionBonusAndProgressesTheDailyRecruitTask()
	{
		ShopTests.LoggedIn();
		ShopTests.DailyCheck();
		DailyTaskItem task = DailyTaskDataManager.instance.taskLst.Single(t => DailyTaskDataManager.GetStaticData(t.templateID).taskType == 11);
		Assert.Equal(0, task.cur);
		FuncWindowControl.Show(GlobalDef.UIState.UI_GENERAL_SUMMON);
		Host.Step();
		GameObject.Find("UIManager/GeneralLottery/Main/One").SendMessage("OnClick");
		Host.Run(20);	// the collection screen's manager adds the new general's bonuses on its next 20th frame
		HeroData hero = HeroManager.instance.getHeroByIdx(0);
		var bonus = LieutCardManager.instance.GetProp((GlobalDef.HeroType)hero.heroType, (GlobalDef.CampType)hero.camp);
		Assert.True(bonus.Values.Sum() > 0);
		Assert.Equal(1, DailyTaskDataManager.instance.taskLst.Single(t => t.templateID == task.templateID).cur);
		Assert.True(DailyTaskDataManager.instance.hasAward());
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void AFetchedShopHoldsTheTablesItemsSoTheNextLaunchsTabsAreNotEmpty()
	{
		ShopTests.LoggedIn();
		Assert.True(TestGame.StepUntil(() => ShopManager.instance.localNoteVersion >= 0 && ShopManager.instance.localShopVersion >= 0, 300));
		// The next launch reads the shop back from the fetched copy.
		MonoInstancePool.ResetAllInstance();
		ShopManager.DestroyInstance();
		new GameObject("InitInstance").AddComponent<InitInstance>();
		Assert.NotEmpty(ShopManager.instance.GetShopList((int)ShopManager.ListType.Diamond));
		Assert.NotEmpty(ShopManager.instance.GetShopList((int)ShopManager.ListType.Gold));
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void TheSavedProfileDownloadsOnceADayAndASecondDownloadTheSameDayIsRefused()
	{
		TestGame.Launch();
		ProtocolTests.GuestLogin();
		Host.LoadScene("DemoMainScene");	// the main city, whose account windows the download closes
		Host.Run(3);
		System.DateTime today = System.DateTime.Now;
		Scenes.gameServer.Now = () => today;
		Servers.Account account = Scenes.accounts.ByToken(UserData.instance.token);
		HttpMsgHandler.CheckUserInfoUpload();	// the account screen's upload
		Assert.True(TestGame.StepUntil(() => account.profile != null, 300));
		HttpMsgHandler.CheckUserInfoDownload();	// and its download
		Assert.True(TestGame.StepUntil(() => UITipManager.instance.pnlSure.gameObject.activeSelf, 300));
		Assert.Equal("Downloading replaces the data on this device. Go on?", UITipManager.instance.pnlSure.labText.text);
		UITipManager.instance.BtnOK();	// the profile is read back and the game starts again
		Assert.True(TestGame.StepUntil(() => UserData.dailyDownloadUserDataCount == 1, 300));

		HttpMsgHandler.CheckUserInfoDownload();
		Assert.True(TestGame.StepUntil(() => UITipManager.instance.pnlNormal.gameObject.activeSelf, 300));
		Assert.Equal("No downloads left today", UITipManager.instance.pnlNormal.labText.text);
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void AClaimOfAnActivityGoalIsAnsweredOneAndAClaimNamingNoGoalZero()
	{
		ShopTests.LoggedIn();
		var activity = new VitServer.Activity { id = 60, title = "Recruit", iconId = "" };
		activity.content.Add(new VitServer.Content { id = 601, type = (int)GlobalDef.ActivityTypeID.LOTTERY_ID, value = 1, info = "Recruit once", subHead = "", iconUrl = "" });
		Scenes.gameServer.AddActivity(activity);
		int result = -1;
		ProtobufDispatcher.getInstance().RegisterMessageCallback<VitServer.MsgDrawActivityRep>(r => { result = r.result; return 1; }, 10016);
		HttpMsgHandler.sendDrawActivityReward(UserData.instance.token, 601);	// as ActivityManager.draw tells of a taken goal
		Assert.True(TestGame.StepUntil(() => result >= 0, 300));
		Assert.Equal(1, result);
		result = -1;
		HttpMsgHandler.sendDrawActivityReward(UserData.instance.token, 60);	// the activity's own id
		Assert.True(TestGame.StepUntil(() => result >= 0, 300));
		Assert.Equal(0, result);
		Assert.Empty(Host.Exceptions);
	}
}
