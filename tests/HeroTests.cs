/*
 * Checks hero-side rules through the game's managers, and for draws and level gifts through button
 * taps found by scene path. Most tests launch, change state, and then call SaveAndReload to show
 * that the change survives a save and a fresh set of singletons reading the profile back. Price
 * reads values from the global parameter table, so expected balances follow the table.
 * MaterialCount sums a bag's counts, so draws that yield materials instead of generals can be
 * counted together with the generals.
 */
using StandIn;
using UnityEngine;
using Xunit;

// Heroes, equipment, fashion, skills, achievements and level gifts, through the screens and managers that run them.
public class HeroTests
{
	/// <summary>
	/// A property, so every use fetches the main hero from whichever HeroManager exists after a
	/// reload.
	/// </summary>
	static HeroData Main { get { return HeroManager.instance.getMainHero(); } }

	// What the next launch does with the saved profile: fresh singletons, then the profile read back.
	static void SaveAndReload()
	{
		LocalData.instance().SaveData();
		MonoInstancePool.ResetAllInstance();
		MonoInstancePool.InitData();
		LocalData.instance().readData(false);
	}

	static int Price(int id)
	{
		return StaticGlobal_parameter.Instance().getInt(id, "parameter");
	}

	static int[] SkillIds(HeroData hero)
	{
		// The hero's skill template ids in list order, so two heroes' skills can be compared as
		// arrays.
		return hero.GetSkillManager().skills.ConvertAll(s => s.templateID).ToArray();
	}

	// The player's tap on a button of an open screen.
	static void Tap(string path)
	{
		GameObject button = GameObject.Find(path);
		// A missing path fails here, with a clear assert, instead of as a null reference on the
		// click.
		Assert.NotNull(button);
		button.SendMessage("OnClick");
	}

	[Fact]
	public void ARecruitDrawIsFreeOnceThenCostsGoldAndIsRefusedWhenGoldIsShort()
	{
		TestGame.Launch();
		FuncWindowControl.Show(GlobalDef.UIState.UI_GENERAL_SUMMON);
		Host.Step();
		int gold = UserData.instance.gold;
		// The first single draw is free: one general arrives and the gold is unchanged.
		Tap("UIManager/GeneralLottery/Main/One");
		Assert.Equal(1, HeroManager.instance.getGeneralCount());
		Assert.Equal(gold, (int)UserData.instance.gold);
		Tap("UIManager/GeneralLottery/Main/One");
		Assert.Equal(2, HeroManager.instance.getGeneralCount());
		// The second draw costs the table's price, and the drawn template is above 100001.
		Assert.Equal(gold - Price(850004), (int)UserData.instance.gold);
		Assert.True(HeroManager.instance.getHeroByIdx(1).templateID > 100001);
		// Cuts gold to exactly 100. The third draw is then refused: no general arrives, the gold
		// stays at 100, and the confirm panel shows.
		UserData.instance.subMoney(GlobalDef.MoneyType.MONEY_GOLD, UserData.instance.gold - 100);
		Tap("UIManager/GeneralLottery/Main/One");
		Assert.Equal(2, HeroManager.instance.getGeneralCount());
		Assert.Equal(100, (int)UserData.instance.gold);
		Assert.True(UITipManager.instance.pnlSure.gameObject.activeSelf);
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void TheHeroesAndEquipmentOfTheProfileSurviveASaveAndReload()
	{
		TestGame.Launch();
		HeroData general = HeroManager.instance.DrawOneGeneral(100002);
		HeroManager.instance.SetFightGeneral(0);
		general.LevelUp(1, 30);
		Main.LevelUp(3, 50);
		// The four arguments are template, enhance level, exp and step level, in the order the
		// assert after reload reads them back.
		BagManager.instance.getEquipmentBag().AddItem(new EquipmentItem(new LocalEquipData(650106, 2, 5, 1)));
		SaveAndReload();
		Assert.Equal(3, Main.level);
		Assert.Equal(50, (int)Main.exp);
		// After reload the main hero still wears weapon 650001. The added armour is the only item
		// in the equipment bag.
		Assert.Equal(650001, (int)Main.equipmentList.GetItemByType(GlobalDef.EquipmentTpye.E_WEAPON).templateID);
		Assert.Equal(1, HeroManager.instance.getGeneralCount());
		HeroData back = HeroManager.instance.getGeneralHero();
		Assert.Equal(100002, back.templateID);
		Assert.Equal(30, (int)back.exp);
		Assert.Equal(SkillIds(general), SkillIds(back));
		EquipmentItem armour = Assert.Single(BagManager.instance.getEquipmentBag().GetList());
		Assert.Equal(new[] { 650106, 2, 5, 1 }, new int[] { armour.templateID, (int)armour.enhanceLevel, (int)armour.exp, (int)armour.stepLevel });
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void AnUpgradedWeaponRaisesTheHeroAttackAndKeepsItsLevel()
	{
		TestGame.Launch();
		GameObject root = new GameObject("GM");
		root.SetActive(false);
		GM gm = root.AddComponent<GM>();
		Host.Run(10);
		// Attack starts at 50 + 20. After one enhance and one step, the second term is scaled by
		// 1.3; this is checked to three decimals before and after the reload.
		Assert.Equal(50 + 20, Main.getMaxPro((int)GlobalDef.ProType.PRO_ATTACK));
		gm.BtnUpgradeEquip01();
		gm.BtnAddStepLevel01();
		Host.Run(10);
		Assert.Equal(50 + 20 * 1.3f, Main.getMaxPro((int)GlobalDef.ProType.PRO_ATTACK), 3);
		SaveAndReload();
		EquipmentItem weapon = Main.equipmentList.GetItemByType(GlobalDef.EquipmentTpye.E_WEAPON);
		Assert.Equal(1, (int)weapon.enhanceLevel);
		Assert.Equal(1, (int)weapon.stepLevel);
		Assert.Equal(50 + 20 * 1.3f, Main.getMaxPro((int)GlobalDef.ProType.PRO_ATTACK), 3);
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void AFashionWornStaysWornAfterASaveAndReload()
	{
		TestGame.Launch();
		// Getting a fashion only owns it, and dressing makes it the current one. After the later
		// dress and reload, 700002 is dressed and 700001 no longer is.
		FashionManager.instance.DoGet(700001);
		FashionManager.instance.DoDress(700001);
		FashionManager.instance.DoGet(700002);
		SaveAndReload();
		Assert.Equal(700001, FashionManager.instance.GetCurDressedFashion().templateID);
		Assert.True(FashionManager.instance.HaveGot(700002));
		FashionManager.instance.DoDress(700002);
		SaveAndReload();
		Assert.True(FashionManager.instance.HaveDressed(700002));
		Assert.False(FashionManager.instance.HaveDressed(700001));
		Assert.Empty(Host.Exceptions);
	}

	static UILevelGiftCell LevelGiftCell(int index)
	{
		UIGetLevelGift ui = Object.FindObjectOfType<UIGetLevelGift>();
		// Cells are read by child index from the level gift window's grid.
		return ui.grid.transform.GetChild(index).GetComponent<UILevelGiftCell>();
	}

	static void ReopenLevelGift()
	{
		// Used after each change to the gift's state, so the cells' buttons are read from the
		// window shown afresh, after one frame.
		FuncWindowControl.Show(GlobalDef.UIState.UI_LEVEL_GIFT);
		FuncWindowControl.Show(GlobalDef.UIState.UI_LEVEL_GIFT);
		Host.Step();
	}

	[Fact]
	public void ABoughtLevelGiftIsClaimedAtItsLevelOnlyAndOnce()
	{
		TestGame.Launch();
		Main.LevelUp(5);
		FuncWindowControl.Show(GlobalDef.UIState.UI_LEVEL_GIFT);
		Host.Step();
		int diamond = UserData.instance.diamond;
		// Before the level gift is bought, a claim adds no diamonds.
		LevelGiftCell(0).BtnGet.SendMessage("OnClick");
		Assert.Equal(diamond, (int)UserData.instance.diamond);
		GiftBagDataManager.BuySuccessLevelGift();
		ReopenLevelGift();
		// After buying, cell 1 still gives nothing at the hero's current level, while cell 0 gives
		// 50 diamonds, once. Later taps, even after reopening, add nothing, and CanGetLevelGift
		// turns false.
		LevelGiftCell(1).BtnGet.SendMessage("OnClick");
		Assert.Equal(diamond, (int)UserData.instance.diamond);
		LevelGiftCell(0).BtnGet.SendMessage("OnClick");
		Assert.Equal(diamond + 50, (int)UserData.instance.diamond);
		LevelGiftCell(0).BtnGet.SendMessage("OnClick");
		ReopenLevelGift();
		LevelGiftCell(0).BtnGet.SendMessage("OnClick");
		Assert.Equal(diamond + 50, (int)UserData.instance.diamond);
		Assert.False(GiftBagDataManager.instance.CanGetLevelGift());
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void ASkillUpgradeNeedsTheHeroLevelAndTheGoldItCosts()
	{
		TestGame.Launch();
		HeroSkillDataSource skills = HeroSkillDataSource.instance;
		// Skill upgrades need hero level: false at the start, true after LevelUp(2). With 99 gold
		// the check is false again; one more gold makes skill 400102 at level 1 upgradeable. After
		// LevelUp(9), level 5 is still refused.
		Assert.False(skills.CheckEquipSkillUpgrade());
		Main.LevelUp(2);
		Assert.True(skills.CheckEquipSkillUpgrade());
		UserData.instance.subMoney(GlobalDef.MoneyType.MONEY_GOLD, UserData.instance.gold - 99);
		Assert.False(skills.CheckEquipSkillUpgrade());
		UserData.instance.addMoney(GlobalDef.MoneyType.MONEY_GOLD, 1, UDStatistics.DataKey.GoldByOther);
		Assert.True(skills.CheckSkillCanUpgrade(400102, 1));
		Main.LevelUp(9);
		Assert.False(skills.CheckSkillCanUpgrade(400102, 5));
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void AnAchievementAwardIsTakenOnceItsTargetIsReachedAndOnlyOnce()
	{
		TestGame.Launch();
		GameObject root = new GameObject("AchievementItem");
		// An achievement item built by hand for achievement 1, with its own object as UIParent.
		UIAchievementItem item = root.AddComponent<UIAchievementItem>();
		item.UIParent = root;
		item.id = 1;
		int diamond = UserData.instance.diamond;
		// Before any draw is recorded, the claim gives nothing. One generalLottery record makes it
		// pay 20 diamonds, once. After the reload the achievement stays finished, with no new
		// notification.
		item.OnClickGet();
		Assert.Equal(diamond, (int)UserData.instance.diamond);
		DataStatistics.instance.AddRecord("generalLottery", 1);
		item.OnClickGet();
		Assert.Equal(diamond + 20, (int)UserData.instance.diamond);
		item.OnClickGet();
		Assert.Equal(diamond + 20, (int)UserData.instance.diamond);
		SaveAndReload();
		Assert.True(AchievementDataManager.instance.GetStaticData(1).finished);
		Assert.False(AchievementDataManager.instance.HasNewNotification(1));
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void AGeneralLevelsUpNoFurtherThanTheMainHero()
	{
		TestGame.Launch();
		HeroData general = HeroManager.instance.DrawOneGeneral(100003);
		HeroManager.instance.SetFightGeneral(general.generalIdx);
		// While the main hero is still low, 1000 exp leaves the general at level 1 with no upgrade
		// possible. Once the main hero reaches level 3, the general stands at level 2 and can
		// upgrade.
		general.AddExp(1000);
		Assert.Equal(1, general.level);
		Assert.False(HeroManager.instance.CheckFightGeneralCanUpgrade());
		Main.AddExp(500);
		Assert.Equal(3, Main.level);
		Assert.Equal(2, general.level);
		Assert.True(HeroManager.instance.CheckFightGeneralCanUpgrade());
		Assert.Empty(Host.Exceptions);
	}

	static int MaterialCount()
	{
		int[] pairs = BagManager.instance.getMaterialBag().serializeArrData();
		int n = 0;
		// Odd indexes of the id,count array hold counts, so summing them gives the total material
		// count.
		for (int i = 1; i < pairs.Length; i += 2)
			n += pairs[i];
		return n;
	}

	[Fact]
	public void TheTenAndSpecialDrawsTakeTheirOwnPricesAndTheDailyLimitStopsSingleDraws()
	{
		TestGame.Launch();
		FuncWindowControl.Show(GlobalDef.UIState.UI_GENERAL_SUMMON);
		Host.Step();
		int gold = UserData.instance.gold;
		// A ten-draw takes the table's ten-draw gold price and yields ten results, split between
		// generals and materials.
		Tap("UIManager/GeneralLottery/Main/Ten");
		Assert.Equal(gold - Price(850006), (int)UserData.instance.gold);
		Assert.Equal(10, HeroManager.instance.getGeneralCount() + MaterialCount());
		int generals = HeroManager.instance.getGeneralCount();
		// The special draw with the starting 100 diamonds gives nothing. After exactly its table
		// price is added, the draw takes that price, ends back at 100 diamonds, and adds two to
		// generals plus materials.
		Tap("UIManager/GeneralLottery/Main/Special");
		Assert.Equal(generals, HeroManager.instance.getGeneralCount());
		Assert.Equal(100, (int)UserData.instance.diamond);
		UserData.instance.addMoney(GlobalDef.MoneyType.MONEY_DIAMOND, Price(850005), UDStatistics.DataKey.GemByOther);
		int materials = MaterialCount();
		Tap("UIManager/GeneralLottery/Main/Special");
		Assert.Equal(100, (int)UserData.instance.diamond);
		Assert.Equal(generals + 1 + materials + 1, HeroManager.instance.getGeneralCount() + MaterialCount());
		// Raises the daily normal draw count so the next single draw is stopped and no general
		// arrives.
		UserData.instance.AddLotteryNormalDailyCount(10);
		generals = HeroManager.instance.getGeneralCount();
		Tap("UIManager/GeneralLottery/Main/One");
		Assert.Equal(generals, HeroManager.instance.getGeneralCount());
		Assert.Empty(Host.Exceptions);
	}

	[Fact]
	public void ADrawnGeneralsAttackIncludesHisWeaponAtOnce()
	{
		TestGame.Launch();
		FuncWindowControl.Show(GlobalDef.UIState.UI_GENERAL_SUMMON);
		Host.Step();
		Tap("UIManager/GeneralLottery/Main/One");
		HeroData general = HeroManager.instance.getHeroByIdx(0);
		// A fresh HeroData parsed from the same template gives the attack without equipment. The
		// drawn general's attack must equal that plus its weapon's attack.
		HeroData bare = new HeroData();
		bare.parseData(general.templateID);
		float weapon = general.equipmentList.GetItemByType(GlobalDef.EquipmentTpye.E_WEAPON).GetPro(GlobalDef.ProType.PRO_ATTACK);
		Assert.True(weapon > 0);
		Assert.Equal(bare.getMaxPro((int)GlobalDef.ProType.PRO_ATTACK) + weapon, general.getMaxPro((int)GlobalDef.ProType.PRO_ATTACK));
		Assert.Empty(Host.Exceptions);
	}
}
