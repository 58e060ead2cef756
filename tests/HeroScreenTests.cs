/*
 * Opens hero screens through FuncWindowControl.Show, the way the main city does, and drives them
 * by sending OnClick or OnPress to child objects found by path. Each test then checks both the
 * labels shown and the manager data behind them. Open steps three frames and returns the panel
 * found under UIManager. Tap clicks a child by its path. Relaunch saves the profile, resets the
 * pooled singletons and reads the profile back, so tests that need saved lists run against fresh
 * managers. SetGold and Held set the gold and read a bag's stored counts, so that costs and
 * rewards can be checked exactly.
 */
using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;

// The hero screens opened as the main city's buttons open them (FuncWindowControl.Show): generals, the hero's
// properties, the companion cards, skills, expeditions and the dungeon star awards, their buttons running the jobs.
public class HeroScreenTests
{
	/// <summary>
	/// A property, so every use fetches the main hero from the current HeroManager, including after
	/// a Relaunch.
	/// </summary>
	static HeroData Main { get { return HeroManager.instance.getMainHero(); } }

	static Transform Open(GlobalDef.UIState state, string name)
	{
		FuncWindowControl.Show(state);
		// Three frames let the screen finish opening. The assert fails the test if Show did not
		// open the named panel.
		Host.Run(3);
		Assert.True(UIManager.instance.isActive(name));
		return UIManager.instance.transform.Find(name);
	}

	static void Tap(Transform view, string path)
	{
		view.Find(path).gameObject.SendMessage("OnClick");
	}

	// The next launch: the profile saved, then read back into fresh singletons (the card list and the
	// expedition tasks are read from a saved profile).
	static void Relaunch()
	{
		LocalData.instance().SaveData();
		MonoInstancePool.ResetAllInstance();
		MonoInstancePool.InitData();
		LocalData.instance().readData(false);
	}

	// The count of a template in a bag, from its saved id,count pairs.
	static int Held(BagStruct bag, int id)
	{
		// Same flat id,count layout as the profile saves it. An odd trailing entry is ignored, and
		// 0 is returned when the id is absent.
		int[] pairs = bag.serializeArrData();
		for (int i = 0; i + 1 < pairs.Length; i += 2)
			if (pairs[i] == id)
				return pairs[i + 1];
		return 0;
	}

	static void SetGold(int gold)
	{
		// Subtracts the current gold minus the target. For example, 500 gold with a target of 99
		// subtracts 401 and leaves exactly 99.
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
		// Two drawn generals give two heads in the list. Head 0 is the one upgraded, and head 1 is
		// the one eaten.
		Assert.Equal(2, heads.Length);
		heads[0].SendMessage("OnClick");
		HeroData general = heads[0].m_data;
		Assert.Equal(string.Format(TextDataManager.GetText("GENERAL_NAME"), general.name), TestGame.Text(wnd, "Property/Name"));
		Assert.Equal("Lv1", TestGame.Text(wnd, "Property/Level"));

		Tap(wnd, "Property/Upgrade");
		Assert.True(TestGame.StepUntil(() => wnd.Find("Upgrade").gameObject.activeSelf, 30));
		heads[1].SendMessage("OnClick");
		Assert.True(wnd.Find("Upgrade/Other0/Icon").gameObject.activeSelf);
		// A tap on the filled slot takes the general out again.
		Tap(wnd, "Upgrade/Other0/Icon");
		Assert.False(wnd.Find("Upgrade/Other0/Icon").gameObject.activeSelf);
		heads[1].SendMessage("OnClick");
		// The upgrade's gold price comes from the global parameter table, so the test follows
		// whatever the table holds.
		int cost = StaticGlobal_parameter.Instance().getInt(850003, "parameter");
		// One gold short: confirming shows the buy-gold prompt and both generals remain.
		SetGold(cost - 1);
		Tap(wnd, "Upgrade/Confirm");
		Assert.Equal("Not enough gold. Buy some?", UITipManager.instance.pnlSure.labText.text);
		Assert.Equal(2, HeroManager.instance.getGeneralCount());

		// With exactly the cost, gold drops to 0, and the eaten general leaves a count of 1.
		SetGold(cost);
		Tap(wnd, "Upgrade/Confirm");
		Assert.Equal(0, (int)UserData.instance.gold);
		Assert.Equal(1, HeroManager.instance.getGeneralCount());
		Assert.True(general.level > 1);

		// The success panel can take up to 120 frames to show. It then shows the general's new
		// level.
		Assert.True(TestGame.StepUntil(() => wnd.Find("UpgradeSuc").gameObject.activeSelf, 120));
		Assert.Equal("Lv" + general.level, TestGame.Text(wnd, "UpgradeSuc/Level"));
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void TheHeroScreenShowsTheMainHeroAndItsMedicinesAsTheGMChangesThem()
	{
		TestGame.Launch();
		Transform wnd = Open(GlobalDef.UIState.UI_LIEUT_ATTRIBUTE, "HeroSysProperty");
		Assert.Equal(Main.level.ToString(), TestGame.Text(wnd, "Level"));
		Assert.Equal(((int)Main.getMaxPro((int)TBeProperty.HP)).ToString(), TestGame.Text(wnd, "Hp"));
		// The medicine label starts at 0/0. After the GM call it reads 1/0 at once, without a
		// frame being stepped.
		Assert.Equal("0/0", TestGame.Text(wnd, "Medicine0"));
		GameObject gm = new GameObject("GM");
		gm.SetActive(false);
		gm.AddComponent<GM>().addHaveMedicineNum();
		Assert.Equal("1/0", TestGame.Text(wnd, "Medicine0"));
		Tap(wnd, "Close");
		Assert.False(wnd.gameObject.activeSelf);
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void AFirstLaunchsDrawShowsOnTheCardScreenWhichClearsTheCardsRedPoint()
	{
		SceneTests.MainCity();
		// The card button among the main menu's function icons. Its red point is off before any
		// draw.
		FunctionIcon button = MainMenuManager.instance.functions.Single(f => f.id == (int)GlobalDef.UIState.UI_LIEUTCARD);
		GameObject redPoint = button.redPoint.gameObject;
		Assert.False(redPoint.activeSelf);
		// A draw turns the red point on, and opening the card screen turns it off again.
		HeroManager.instance.DrawOneGeneral(100002);
		Assert.True(redPoint.activeSelf);
		button.gameObject.SendMessage("OnClick");
		Assert.True(TestGame.StepUntil(() => UIManager.instance.isActive("LieutCardCtrl"), 300));
		Transform wnd = UIManager.instance.transform.Find("LieutCardCtrl");
		// The grid has one row per showList entry. Only the drawn general's card is unlocked and
		// marked New, so Collected reads 1 out of the total number of cards.
		Transform[] cards = wnd.Find("List/Scroll/Grid").Cast<Transform>().ToArray();
		Assert.Equal(LieutCardManager.instance.showList.Count, cards.Length);
		Transform card = cards.Single(c => !c.Find("Lock").gameObject.activeSelf);
		Assert.Equal(HeroItem.GetData(100002).name, TestGame.Text(card, "Name"));
		Assert.True(card.Find("New").gameObject.activeSelf);
		Assert.Equal("1/" + cards.Length, TestGame.Text(wnd, "Collected"));
		Assert.False(redPoint.activeSelf);
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void ASkillIsRaisedForItsGoldAndRefusedWhenTheGoldIsShort()
	{
		TestGame.Launch();
		Main.LevelUp(2);
		Transform wnd = Open(GlobalDef.UIState.UI_SKILL_WND, "SkillUpgradeWnd2");
		// The opened skill screen is registered as the data source's uiMng.
		Assert.Same(wnd.GetComponent<SkillUpgradeController2>(), HeroSkillDataSource.instance.uiMng);
		Transform row = wnd.Find("List/Scroll/Grid").Cast<Transform>().First(r => TestGame.Text(r, "Name") == "Whirlwind");
		Assert.Equal("Lv1", TestGame.Text(row, "Level"));
		Assert.Equal("100", TestGame.Text(row, "Cost"));
		// 99 gold is one short of the 100 cost the row shows.
		SetGold(99);
		Tap(row, "Upgrade");
		Assert.Equal("Not enough gold. Buy some?", UITipManager.instance.pnlSure.labText.text);
		Assert.Equal(1, HeroSkillDataSource.instance.GetSkillLevelByID(400102));

		// 150 gold pays the 100 cost and leaves 50. The level then reads 2 in the data source, on
		// the hero's used skill and in the row, and the row's next cost reads 200.
		SetGold(150);
		Tap(row, "Upgrade");
		Assert.Equal(2, HeroSkillDataSource.instance.GetSkillLevelByID(400102));
		Assert.Equal(50, (int)UserData.instance.gold);
		Assert.Equal(2, (int)Main.getUseSkillByTemplateID(400102).level);
		Assert.Equal("Lv2", TestGame.Text(row, "Level"));
		Assert.Equal("200", TestGame.Text(row, "Cost"));
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void AGeneralSentOnAnExpeditionFromTheScreenComesBackWithItsGold()
	{
		TestGame.Launch();
		HeroData general = HeroManager.instance.DrawOneGeneral(100002);
		Relaunch();
		// The relaunch replaced the managers and their HeroData, so the general is fetched again
		// by its guid.
		general = HeroManager.instance.getHeroByGuid(general.guid);
		// A task this general meets in full, so it succeeds for sure.
		FortressTask task = FortressTaskManager.instance.GetTask(2);
		task.limitHeroCount = 1;
		task.limitLevel = 1;
		// A list of LIMIT_COUNT zero entries replaces the task's skill requirement.
		task.limitSkillIds = new System.Collections.Generic.List<int>(new int[FortressTask.LIMIT_COUNT]);
		Transform wnd = Open(GlobalDef.UIState.UI_FORTRESS_WINDOW, "FortressTaskPanel");
		Tap(wnd, "Tabs/Tab2");
		Assert.Equal(task.rewardGold.ToString(), TestGame.Text(wnd, "Tabs/Tab2/Gold"));
		// Before any hero is placed, the chance label is filled with 0. After the general is
		// placed it shows 100.
		Assert.Equal(string.Format(TextDataManager.GetText("UI_TEXT_FORTRESS_SUCCESS_PROBABILITY"), 0), TestGame.Text(wnd, "Table/Detail/Percent"));
		GameObject hero = wnd.Find("Heroes/Scroll/Grid").GetChild(0).gameObject;
		// A press followed by a release on the general's list item places the general on the
		// expedition.
		hero.SendMessage("OnPress", true);
		hero.SendMessage("OnPress", false);
		Host.Step();
		Assert.True(general.isExpedition);
		Assert.Equal(general.icon, wnd.Find("Table/Detail/Hero0/Icon").GetComponent<UISprite>().spriteName);
		Assert.Equal(string.Format(TextDataManager.GetText("UI_TEXT_FORTRESS_SUCCESS_PROBABILITY"), 100), TestGame.Text(wnd, "Table/Detail/Percent"));

		Tap(wnd, "Table/Detail/Start");
		Assert.Equal(FortressTaskStatus.InProgress, task.currentStatus);
		Assert.True(wnd.Find("Table/Detail/Process").gameObject.activeSelf);
		Host.Step();
		Assert.True(hero.transform.Find("Expedition").gameObject.activeSelf);

		// The task's time passes; the timer the loading bar starts ends it.
		int gold = UserData.instance.gold;
		// Moving startTime back by one whole duration makes the task due. The next TaskTimer call
		// then pays rewardGold and frees the general.
		task.startTime -= task.duration;
		FortressTaskManager.instance.TaskTimer();
		Assert.Equal(gold + task.rewardGold, (int)UserData.instance.gold);
		Assert.False(general.isExpedition);
		// The finish panel needs two frames before it shows the success result.
		Host.Run(2);
		Assert.True(wnd.Find("Table/Finish/Success").gameObject.activeSelf);
		Assert.Equal(TextDataManager.GetText("UI_TEXT_FORTRESS_SUCCESS"), TestGame.Text(wnd, "Table/Finish/Result"));
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void AStarAwardIsTakenOnceAndARowNotReachedGoesBackToTheMap()
	{
		TestGame.Launch();
		Host.LoadScene("DemoMainScene");
		Host.Run(3);
		// Three stars on the first stage, as a won battle's finish panel records them.
		DungeonDataManager.GetStaticData(StaticDungeon.Instance().allID[0]).star = 3;
		Transform wnd = Open(GlobalDef.UIState.UI_MANAGE, "DungeonStarAwardSysWnd");
		Transform[] rows = wnd.Find("List/Scroll/Grid").Cast<Transform>().ToArray();
		// One row per star-award entry. Row 0 needs 3 stars, which are met, so it shows Take. Row
		// 1 is not reached, so it shows Goto.
		Assert.Equal(StaticStar_award.Instance().num(), rows.Length);
		Assert.Equal("x3", TestGame.Text(rows[0], "StarNum"));
		Assert.Equal("x1000", TestGame.Text(rows[0], "AwardLbl1"));
		Assert.True(rows[0].Find("Take").gameObject.activeSelf);
		Assert.True(rows[1].Find("Goto").gameObject.activeSelf);

		int gold = UserData.instance.gold;
		BagStruct materials = BagManager.instance.getBagByType(GlobalDef.UD_PRICE_TYPE_MATERIAL);
		int stones = Held(materials, 510001);
		// Taking row 0's award adds 1000 gold and 2 stones, and swaps Take for Taken.
		Tap(rows[0], "Take");
		Assert.Equal(gold + 1000, (int)UserData.instance.gold);
		Assert.Equal(stones + 2, Held(materials, 510001));
		Assert.True(rows[0].Find("Taken").gameObject.activeSelf);
		Assert.False(rows[0].Find("Take").gameObject.activeSelf);
		// A direct call on the already-taken row adds nothing, as the unchanged gold and stone
		// counts show.
		rows[0].GetComponent<UIDungeonStarAwardItem>().OnTakeClick();
		Assert.Equal(gold + 1000, (int)UserData.instance.gold);
		Assert.Equal(stones + 2, Held(materials, 510001));

		// Goto closes the star screen and shows the main menu's map.
		Tap(rows[1], "Goto");
		Assert.False(wnd.gameObject.activeSelf);
		Assert.True(MainMenuManager.instance.mapObj.activeSelf);
		Relaunch();
		// The award taken for 3 stars is still recorded after the profile is saved and read back.
		Assert.True(DungeonDataManager.instance.HasStarAwardTaken(3));
		Assert.Empty(Host.Exceptions);
	}
}
