/*
 * Defines a 13-tier diamond growth gift bag: each tier costs Price diamonds and pays back
 * ItemCount diamonds. The model keeps only the index of the next tier to buy, stored in
 * PlayerPrefsX. InitData builds the table and then reloads that index, so it must run before Buy
 * or GetCurData can return anything. Buy checks the balance, takes the price, shows the result
 * window, adds the diamonds, advances the index, saves and marks the shop dirty. When the index
 * reaches the table length, GetCurData returns null and HasData returns false.
 */
using UnityEngine;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

public class DiamondGrowGiftBagItem
{
	private ObscuredInt mLevel = 0;
	private ObscuredInt mPrice = 0;
	private ObscuredInt mItemCount = 0;

	public DiamondGrowGiftBagItem(int lvl,int price,int count)
	{
		mLevel = lvl;
		mPrice = price;
		mItemCount = count;
	}

	public int Level{ get{ return mLevel; } }
	public int Price{ get{ return mPrice; } }
	public int ItemCount{ get{return mItemCount;} }
}

public class DiamondGrowGiftBagModel
{
	private CodeStage.AntiCheat.ObscuredTypes.ObscuredInt m_diamondGrowLevel = 1;
	//钻石成长礼包参数(数组，从0开始对应id=1)
	private List<DiamondGrowGiftBagItem> m_diamondGrowGiftBagList = new List<DiamondGrowGiftBagItem>();
	//当前已购买钻石成长礼包
	private ObscuredInt m_curDiamondGrowLevel = 0;

	public DiamondGrowGiftBagModel()
	{
	}

	public void InitData ()
	{
		// Clearing first keeps repeated InitData calls from appending a second copy of the table.
		m_diamondGrowGiftBagList.Clear ();
		DiamondGrowGiftBagItem item = null;
		// Arguments are level, price and count: tier 1 costs 100 and gives 150, a net gain of 50;
		// tier 13 costs 360000 and gives 390000.
		item = new DiamondGrowGiftBagItem (1, 100, 150);
		m_diamondGrowGiftBagList.Add (item);

		item = new DiamondGrowGiftBagItem (2, 300, 450);
		m_diamondGrowGiftBagList.Add (item);

		item = new DiamondGrowGiftBagItem (3, 900, 1200);
		m_diamondGrowGiftBagList.Add (item);

		item = new DiamondGrowGiftBagItem (4, 2000, 2500);
		m_diamondGrowGiftBagList.Add (item);

		item = new DiamondGrowGiftBagItem (5, 4000, 5000);
		m_diamondGrowGiftBagList.Add (item);

		item = new DiamondGrowGiftBagItem (6, 8000, 10000);
		m_diamondGrowGiftBagList.Add (item);

		item = new DiamondGrowGiftBagItem (7, 15000, 18000);
		m_diamondGrowGiftBagList.Add (item);

		item = new DiamondGrowGiftBagItem (8, 30000, 36000);
		m_diamondGrowGiftBagList.Add (item);

		item = new DiamondGrowGiftBagItem (9, 60000, 72000);
		m_diamondGrowGiftBagList.Add (item);

		item = new DiamondGrowGiftBagItem (10, 100000, 115000);
		m_diamondGrowGiftBagList.Add (item);

		item = new DiamondGrowGiftBagItem (11, 160000, 180000);
		m_diamondGrowGiftBagList.Add (item);

		item = new DiamondGrowGiftBagItem (12, 250000, 280000);
		m_diamondGrowGiftBagList.Add (item);

		item = new DiamondGrowGiftBagItem (13, 360000, 390000);
		m_diamondGrowGiftBagList.Add (item);

		m_curDiamondGrowLevel = 0;//默认为0,表示未买过第一个钻石成长礼包

		readData();
	}

	public void readData()
	{
		// A missing key means nothing has been bought yet; a stored value of 13 or more makes
		// GetCurData return null.
		m_curDiamondGrowLevel = 0;

		string key = UserDataDef.UserProName [61];
		if (PlayerPrefsX.hasKey(key))
		{
			m_curDiamondGrowLevel = PlayerPrefsX.GetInt(key);
		}
	}

	public void SaveData()
	{
		string key = UserDataDef.UserProName [61];
		PlayerPrefsX.SetInt(key, m_curDiamondGrowLevel);

		GlobalFunc.SaveData ();
	}

	//购买
	public void Buy ()
	{
		//当前数据
		DiamondGrowGiftBagItem item = GetCurData();
		if (item != null)
		{
			//检测是否可以购买
			int moneyCount = UserData.instance.getMoney((int)GlobalDef.MoneyType.MONEY_DIAMOND);
			// Example: with a balance of 250 at tier 2 (price 300), this fails and the
			// not-enough-diamonds tip is shown.
			if (moneyCount >= item.Price)
			{
				UserData.instance.subMoney(GlobalDef.MoneyType.MONEY_DIAMOND, item.Price);
				// The reported name is the localized text plus the index before the increment, so
				// the first tier reports 0.
				AndroidScript.instance.onPurchase(TextDataManager.GetText("SHOP_DIAMOND_GROW_GIFT_BAG_NAME", null, TextDataManager.LANGUAGE.CN) + m_curDiamondGrowLevel,"1",item.Price.ToString());
				
				//构造显示数据
				List<SuccessItem> successItemList = new List<SuccessItem>();
				//物品
				SuccessItem data1 = new SuccessItem("ui_mon_yuanbao1", TextDataManager.GetText("UI_TEXT_ITEM_NAME_DIAMOND"), item.ItemCount);
				successItemList.Add(data1);
				UIShowSuccessWindow.instance.Show(UIShopManager.Instance.gameObject, successItemList.ToArray());
				
				//给钻石
				UserData.instance.addMoney((int)GlobalDef.MoneyType.MONEY_DIAMOND, item.ItemCount, UDStatistics.DataKey.GemByZZGift);

				// Advanced only after payment and reward, then saved at once so the same tier is
				// not offered again after a restart.
				m_curDiamondGrowLevel++;
				SaveData();
				ShopManager.instance.isDirty = true;
			}
			else
			{
				UITipManager.instance.ShowMoneyNotEnough("Tip_NoDiamond", GlobalDef.MoneyType.MONEY_DIAMOND);
			}
		}
	}

	//当前数据
	public DiamondGrowGiftBagItem GetCurData()
	{
		// The index is the list position, so index 0 is the level 1 item.
		if(m_curDiamondGrowLevel < m_diamondGrowGiftBagList.Count)
		{
			DiamondGrowGiftBagItem item = m_diamondGrowGiftBagList[m_curDiamondGrowLevel];
			return item;
		}
		return null;
	}

	/// <summary>
	/// Same condition under which GetCurData returns an item.
	/// </summary>
	public bool HasData()
	{
		return (m_curDiamondGrowLevel < m_diamondGrowGiftBagList.Count);
	}

	
}
