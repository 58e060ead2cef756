using UnityEngine;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

// End-of-battle panel: on a win it passes the level (stars, first-pass award, the next level opened), shows and
// hands over the battle's gifts (gold, diamonds, items, generals and exp from LevelDataManager), then pops its
// items in one after another.
public class UIBattleFinishPanel : MonoBehaviour
{
	public static LevelDataManager giftManager
	{
		get { return LevelDataManager.instance; }
	}

	[SerializeField]
	protected UILabel labGold;
	[SerializeField]
	protected UILabel labDiamond;
	[SerializeField]
	protected UILabel labExp;
	[SerializeField]
	protected UIFinishedCharacter uiHero;
	[SerializeField]
	protected UIFinishedCharacter uiGeneral;
	[SerializeField]
	protected List<Transform> tweenItems = new List<Transform>();
	[SerializeField]
	protected float startDelay = 0.5f;
	[SerializeField]
	protected float twnTime = 0.2f;

	private bool isGiftGiven;

	public virtual void ShowPanel()
	{
		SafeGameObject.SetActiveSafe(gameObject, true);
		if (GameCtrl.instance != null && GameCtrl.instance.isWin)
		{
			// The god-equipment trial passes no dungeon: its star would stop the next trial giving the hero's gear back.
			if (!LevelData.IsPVPMode && LevelData.curDungeonId != GlobalData.GUIDE_DUNGEON_ID)
				PassDungeon();
			ShowGift();
		}
		AddTweenToItem();
	}

	// A won level is passed: its first-pass award joins the gifts the first time, clearing it earns the star of
	// its first goal, ending with at least half of the hero's health the second and clearing it within the seconds
	// of global parameter 850139 the third (stars once earned stay), and the dungeon it leads to opens.
	void PassDungeon()
	{
		if (isGiftGiven)
			return;
		DungeonData data = DungeonDataManager.GetStaticData(LevelData.curDungeonId);
		if (!data.IsPassed())
			giftManager.AddFirstPassAward(DungeonDataManager.GetFirstPassAward(data.templateID));
		data.starLst[0] = true;
		Character hero = ObjectManager.myPlayer;
		if (hero != null && hero.GetCurHp() * 2 >= hero.GetMaxHp())
			data.starLst[1] = true;
		if (LevelFlowCtrl.instance != null && LevelFlowCtrl.instance.curTime <= StaticGlobal_parameter.Instance().GetParam(850139))
			data.starLst[2] = true;
		int star = data.starLst.FindAll(done => done).Count;
		if (star > data.star)
			data.star = star;
		DungeonDataManager.instance.UnlockDungeon(data.templateID);
		DungeonDataManager.instance.saveData();
	}

	// Gifts are handed over once per panel.
	public void ShowGift()
	{
		LevelDataManager gift = giftManager;
		int gold = gift.gold + gift.firstGold;
		int diamond = gift.diamond + gift.firstDiamond;
		int exp = gift.exp;
		if (labGold)
			labGold.text = gold.ToString();
		if (labDiamond)
			labDiamond.text = diamond.ToString();
		if (labExp)
			labExp.text = AllStrings.stringExp + exp;
		if (isGiftGiven)
			return;
		isGiftGiven = true;

		UserData.instance.addMoney(GlobalDef.MoneyType.MONEY_GOLD, gold, UDStatistics.DataKey.GoldByLevel);
		UserData.instance.addMoney(GlobalDef.MoneyType.MONEY_DIAMOND, diamond, UDStatistics.DataKey.GemByOther);
		GiveItems(gift.m_equipment, GlobalDef.UD_PRICE_TYPE_EQUIPMENT);
		GiveItems(gift.m_meterial, GlobalDef.UD_PRICE_TYPE_MATERIAL);
		GiveItems(gift.m_medicine, GlobalDef.UD_PRICE_TYPE_POTION);
		HeroManager heroMng = MonoInstancePool.getInstance<HeroManager>();
		foreach (KeyValuePair<int, ObscuredInt> kv in gift.m_general)
		{
			for (int i = 0; i < kv.Value; i++)
				heroMng.DrawOneGeneral(kv.Key);
		}
		GiveExp(uiHero, ObjectManager.myPlayer, heroMng.getMainHero(), exp);
		GiveExp(uiGeneral, ObjectManager.myGeneral as Player, heroMng.getGeneralHero(), exp);
		heroMng.saveMainHero();
		heroMng.saveGeneralHero();
	}

	static void GiveItems(Dictionary<int, ObscuredInt> items, int type)
	{
		foreach (KeyValuePair<int, ObscuredInt> kv in items)
		{
			BaseItem item = GlobalFunc.createItemByType(type, kv.Key);
			item.haveNum = kv.Value;
			if (type == GlobalDef.UD_PRICE_TYPE_EQUIPMENT)
				BagManager.instance.getEquipmentBag().AddItem(item as EquipmentItem);
			else
				MonoInstancePool.getInstance<BagManager>().getBagByType(type).addItem(item, UDStatistics.DataKey.ItemByLevel);
		}
	}

	// The exp bar adds the exp itself while it animates.
	static void GiveExp(UIFinishedCharacter ui, Player player, HeroData data, int exp)
	{
		if (ui)
			ui.Init(player, data, exp);
		else if (data != null)
			data.exp = data.exp + exp;
	}

	protected virtual void AddTweenToItem()
	{
		for (int i = 0; i < tweenItems.Count; i++)
		{
			if (tweenItems[i] == null)
				continue;
			TweenScale tw = tweenItems[i].GetComponent<TweenScale>();
			if (tw == null)
				tw = tweenItems[i].gameObject.AddComponent<TweenScale>();
			tw.from = Vector3.zero;
			tw.to = Vector3.one;
			tw.duration = twnTime;
			tw.delay = startDelay + i * twnTime;
			tw.ResetToBeginning();
			tw.PlayForward();
		}
	}
}
