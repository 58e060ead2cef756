using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;

// The hero screens opened as the main city's buttons open them (FuncWindowControl.Show): generals, the hero's
// properties, the companion cards, skills, expeditions and the dungeon star awards, their buttons running the jobs.
public class HeroScreenTests
{
	static HeroData Main { get { return HeroManager.instance.getMainHero(); } }

	static Transform Open(GlobalDef.UIState state, string name)
	{
		FuncWindowControl.Show(state);
		Host.Run(3);
		Assert.True(UIManager.instance.isActive(name));
		return UIManager.instance.transform.Find(name);
	}

	static void Tap(Transform view, string path)
	{
		view.Find(path).gameObject.SendMessage("OnClick");
	}

	static void SetGold(int gold)
	{
		UserData.instance.subMoney(GlobalDef.MoneyType.MONEY_GOLD, UserData.instance.gold - gold);
	}

	[Fact]
	public void AGeneralIsUpgradedByEatingAnotherForGoldAndRefusedWithoutTheGold()
	{
		TestGame.Launch();
		// What the loading bar pools on the way to the main city: the screens' effects.
		LoadResToPool.LoadMainMenuUIEffect();
		Main.LevelUp(10);
		HeroManager.instance.DrawOneGeneral(100002);
		HeroManager.instance.DrawOneGeneral(100003);
		Transform wnd = Open(GlobalDef.UIState.UI_GENERAL_INFO, "GeneralSysWnd");
		UIHeroHead[] heads = wnd.Find("List/Scroll/Grid").GetComponentsInChildren<UIHeroHead>();
		Assert.Equal(2, heads.Length);
		heads[0].SendMessage("OnClick");
		HeroData general = heads[0].m_data;
		Assert.Equal(string.Format(TextDataManager.GetText("GENERAL_NAME"), general.name), TestGame.Text(wnd, "Property/Name"));
		Assert.Equal("Lv1", TestGame.Text(wnd, "Property/Level"));

		Tap(wnd, "Property/Upgrade");
		Assert.True(TestGame.StepUntil(() => wnd.Find("Upgrade").gameObject.activeSelf, 30));
		heads[1].SendMessage("OnClick");
		Assert.True(wnd.Find("Upgrade/Other0/Icon").gameObject.activeSelf);
		int cost = StaticGlobal_parameter.Instance().getInt(850003, "parameter");
		SetGold(cost - 1);
		Tap(wnd, "Upgrade/Confirm");
		Assert.Equal("Tip_NoMoney", UITipManager.instance.pnlSure.labText.text);
		Assert.Equal(2, HeroManager.instance.getGeneralCount());

		SetGold(cost);
		Tap(wnd, "Upgrade/Confirm");
		Assert.Equal(0, (int)UserData.instance.gold);
		Assert.Equal(1, HeroManager.instance.getGeneralCount());
		Assert.True(general.level > 1);

		Assert.True(TestGame.StepUntil(() => wnd.Find("UpgradeSuc").gameObject.activeSelf, 120));
		Assert.Equal("Lv" + general.level, TestGame.Text(wnd, "UpgradeSuc/Level"));
		Assert.Empty(Host.Exceptions);
	}
}
