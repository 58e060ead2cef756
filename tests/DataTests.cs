using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;

// The table rows the code names: first-charge award, collection bonuses, daily tasks and the fetched shop.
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
}
