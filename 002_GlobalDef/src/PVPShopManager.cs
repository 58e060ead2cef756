// The arena shop's goods of the day (materials for arena money), drawn anew each day or on a paid refresh.
using System.Collections.Generic;
using UnityEngine;

public class PVPShopManager
{
	public const int GOODS_COUNT = 6;
	/// <summary>
	/// Each goods takes this many ints in the saved array.
	/// </summary>
	const int SAVE_LEN = 4;	// item, number, price, bought

	public class Goods
	{
		public int item;
		public int number;
		public int price;
		public bool bought;
	}

	public static readonly PVPShopManager instance = new PVPShopManager();

	public List<Goods> goodsList = new List<Goods>();
	public int refreshCount;
	public string refreshTime = string.Empty;

	public void InitData()
	{
		// Goods are drawn only when none were loaded, so readData has to run first to keep the
		// saved shop.
		if (goodsList.Count == 0)
		{
			DrawGoods();
		}
	}

	// A new day (byPlayer false) clears the refresh count; a refresh by the player counts.
	public void ResetShop(bool byPlayer)
	{
		refreshCount = byPlayer ? refreshCount + 1 : 0;
		DrawGoods();
		SaveData();
	}

	void DrawGoods()
	{
		goodsList.Clear();
		int[] ids = StaticMaterial.Instance().allID;
		// The six goods are drawn independently, so a material can repeat. Number is 1 to 5
		// because the int Range excludes 6, and price is 100 per unit (3 gives 300). With no
		// material ids the shop stays empty.
		for (int i = 0; i < GOODS_COUNT && ids.Length > 0; i++)
		{
			Goods goods = new Goods();
			goods.item = ids[Random.Range(0, ids.Length)];
			goods.number = Random.Range(1, 6);
			goods.price = 100 * goods.number;
			goodsList.Add(goods);
		}
		// The draw is stamped with today's time string, which is saved with the goods.
		refreshTime = GlobalFunc.getTodayTimeStr();
	}

	public void readData()
	{
		string key = UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_PVP_SHOP_DATA];
		if (!PlayerPrefsX.hasKey(key))
		{
			return;
		}
		int[] data = PlayerPrefsX.GetIntArray(key);
		goodsList.Clear();
		// Only whole four-int records are read: a ten-int array yields two goods and drops the
		// trailing two ints.
		for (int p = 0; p + SAVE_LEN <= data.Length; p += SAVE_LEN)
		{
			Goods goods = new Goods();
			goods.item = data[p];
			goods.number = data[p + 1];
			goods.price = data[p + 2];
			goods.bought = data[p + 3] == 1;
			goodsList.Add(goods);
		}
		refreshCount = PlayerPrefsX.GetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_PVP_SHOP_REFRESH_COUNT]);
		refreshTime = PlayerPrefsX.GetString(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_PVP_SHOP_TIME], string.Empty);
	}

	public void SaveData()
	{
		List<int> data = new List<int>();
		for (int i = 0; i < goodsList.Count; i++)
		{
			data.Add(goodsList[i].item);
			data.Add(goodsList[i].number);
			data.Add(goodsList[i].price);
			data.Add(goodsList[i].bought ? 1 : 0);
		}
		PlayerPrefsX.SetIntArray(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_PVP_SHOP_DATA], data.ToArray());
		PlayerPrefsX.SetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_PVP_SHOP_REFRESH_COUNT], refreshCount);
		PlayerPrefsX.SetString(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_PVP_SHOP_TIME], refreshTime);
		// Each save also flushes through GlobalFunc.SaveData.
		GlobalFunc.SaveData();
	}
}
