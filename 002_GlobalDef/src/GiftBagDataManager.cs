/*
 * Builds the gift-bag list from a server gift-list reply, and keeps the level-gift purchase and
 * per-level claim flags in PlayerPrefsX. GetData filters server gifts by the current shop kind and
 * turns each one into a GiftBagModel. It then fills the purchasable and map-visible id lists and
 * merges the ids it has seen into a saved history array. The level-gift methods share one key
 * prefix: the prefix alone holds the purchase flag (0 means bought), and prefix + "level" + N
 * holds the claim flag for level N (1 means claimed). ReadLevelGift and SaveLevelGift mirror those
 * claim flags in levelHistoryDict.
 */
using UnityEngine;
using System.Collections.Generic;

public class GiftBagDataManager  {
	/// <summary>
	/// Suffix added to the gift-bag property name to form the key of the saved array of gift ids
	/// seen so far.
	/// </summary>
	public static readonly string giftArrayKey = "History";

	public static readonly GiftBagDataManager instance = new GiftBagDataManager();
	public bool haveLevelGift;

	public int currentBagId;

	public List<GiftBagModel> GiftBags = new List<GiftBagModel>();

	public List<int> GiftIdList = new List<int>();

	public List<int> MapIdList = new List<int>();

	/// <summary>
	/// The open level-gift window, if any; LevelBagBuySuccess notifies it after a purchase and
	/// skips it when it is null.
	/// </summary>
	public static UIGetLevelGift UILevelGift = null;

	/// <summary>
	/// Maps each level id to its claimed flag; ReadLevelGift loads it, SaveLevelGift writes it back
	/// and GetLevelGiftAward sets entries to true.
	/// </summary>
	public Dictionary<int, bool> levelHistoryDict = new Dictionary<int, bool>();

	/// <summary>
	/// Clears all three lists first, so calling it again with a new reply replaces their contents
	/// rather than appending to them.
	/// </summary>
	public void GetData(VitServer.MsgGiftListRep rep) {
		this.GiftBags.Clear();
		this.GiftIdList.Clear();
		this.MapIdList.Clear();
		int shopkind = ShopManager.instance.GetShopKind();
		int i = rep.giftList.Count;
		List<int> serverGiftIdList = new List<int> ();
		for (int j = 0; j < i; j++) {
			VitServer.Gift giftdata = rep.giftList [j];
			// A gift is dropped when the price for the active shop kind is zero: kind 0 reads
			// price_1 and kind 1 reads price_0, while any other kind keeps every gift.
			if ((shopkind == 0 && giftdata.price_1 == 0) || (shopkind == 1 && giftdata.price_0 == 0))
				continue;
			GiftBagModel giftbag = new GiftBagModel ();
			giftbag.bShowInMap = giftdata.inhome == 1;
			giftbag.bShowLight = giftdata.effects == 1;
			giftbag.name = giftdata.title;
			giftbag.name_TW = giftbag.name;
			// Server ids are shifted by 100, so server gift 3 becomes bag 103; GetGiftBag, Remove
			// and the saved history all use the shifted id.
			giftbag.id = 100 + giftdata.id;
			serverGiftIdList.Add((int)giftbag.id);
            giftbag.itemDesc = giftdata.info;
            giftbag.itemDesc_TW = giftbag.itemDesc;
			giftbag.itemCount = 1;
			giftbag.markType = giftdata.mark_type;
			giftbag.markTxt = giftdata.mark_text;
			giftbag.icon = giftdata.iconId;
			giftbag.GetGifts (giftdata.gift);
            giftbag.bagType = (GiftBagType)giftdata.type;
			
			giftbag.itemType = ShopItemType.GiftBag;
			giftbag.cost = giftdata.price_1;
			
			// Kind 0 keeps cost = price_1 with no third-party price; kind 1 zeroes cost and moves
			// price_0 into costThirdparty; any other kind keeps both prices.
			if (shopkind == 0) {
				giftbag.costType = CostType.Money;
				giftbag.costThirdparty = 0;
			} else if (shopkind == 1) {
				giftbag.costType = CostType.Thirdparty;
				giftbag.costThirdparty = giftdata.price_0;
				giftbag.cost = 0;
			} else {
				giftbag.costType = CostType.Thirdparty;
				giftbag.costThirdparty = giftdata.price_0;
			}
			giftbag.cocospay = giftdata.cocospay;
			giftbag.iap = giftdata.iap;

            giftbag.timeEnd = giftdata.timeEnd;
			giftbag.bTimeLimit = giftdata.limit == 1;
			// The channel ids are picked from cost after the kind branch has run. A kind 1 bag
			// therefore has cost 0 and always gets 22, while a kind 0 bag with price_1 = 20 gets
			// 7.
			if ((float)giftbag.cost == 1f) {
				giftbag.cmId = 5;
				giftbag.ctId = "TOOL5";
				giftbag.mmId = 5;
				giftbag.cuId = 5;
			} else if ((float)giftbag.cost == 20f) {
				giftbag.cmId = 7;
				giftbag.ctId = "TOOL7";
				giftbag.mmId = 7;
				giftbag.cuId = 7;
			} else {
				giftbag.cmId = 22;
				giftbag.ctId = "TOOL22";
				giftbag.mmId = 22;
				giftbag.cuId = 22;
			}
			// Every bag that passes the filter is kept for lookup. Only bags that pass CanBuy
			// enter GiftIdList, and only those also flagged inhome enter MapIdList.
			this.GiftBags.Add (giftbag);

			if (giftbag.CanBuy ()) {
				GiftIdList.Add ((int)giftbag.id);
				if (giftbag.bShowInMap)
					MapIdList.Add ((int)giftbag.id);
			}
		}
		// Called once the lists for this reply are complete.
		ShopManager.instance.HaveGiftBag ();
		string serverKey = UserDataDef.UserProName [(int)GlobalDef.UserPro.PRO_GIFT_BAG] + giftArrayKey;
		// Appends the saved history after the current ids and skips duplicates. Current [101, 102]
		// with saved [102, 105] is stored as [101, 102, 105], so ids the server no longer sends
		// stay recorded.
		if (PlayerPrefsX.hasKey(serverKey))
		{
			int[] lastData = PlayerPrefsX.GetIntArray(serverKey);
			for (int index= 0; index < lastData.Length; index++)
			{
				bool contain = false;
				foreach( int id in serverGiftIdList)
				{
					if(lastData[index] == id)
					{
						contain = true;
						break;
					}
				}
				if(!contain)
				{
					serverGiftIdList.Add(lastData[index]);
				}
			}
		}
		PlayerPrefsX.SetIntArray (serverKey, serverGiftIdList.ToArray ());
	}
	
	/// <summary>
	/// Linear search on the shifted id that returns null when the id is absent; ShowLight turns
	/// that null into false.
	/// </summary>
	public GiftBagModel GetGiftBag(int id) {
		foreach (GiftBagModel gift in GiftBags) {
			if(gift.id == id)
				return gift;
		}
		return null;
	}

	/// <summary>
	/// Returns the id of the first bag whose cocospay code equals the argument, or -1 when none
	/// matches.
	/// </summary>
	public int GetGiftBagIDByCocopay(string cocopay){
		int id = -1;
		for(int i = 0; i < this.GiftBags.Count; i++){
			GiftBagModel gift = this.GiftBags[i];
			if (gift.cocospay == cocopay) {
				id = gift.id;
				break;
			}
		}
		return id;
	}
	
	public bool ShowLight(int id) {
		GiftBagModel gift = GetGiftBag(id);
		if (gift == null)
			return false;
		return gift.bShowLight;
		
	}
	
	
	/// <summary>
	/// Removes the id from the shop list, the purchasable list and the map list. The bag stays in
	/// GiftBags, so GetGiftBag still finds it.
	/// </summary>
	public void Remove(int _id) {
		ShopManager.instance.RemoveItemFromList(_id);
		RemoveGift(_id);
		RemoveMapId(_id);
	}
	private void RemoveGift(int _id) {
		// Only the first match is removed. The loop breaks at once because continuing to enumerate
		// a List after Remove would throw.
		foreach (int id in GiftIdList) {
			if (id == _id) {
				this.GiftIdList.Remove(id);
				break;
			}
		}
	}
	
	private void RemoveMapId(int id) {
		foreach (int _id in MapIdList) {
			if (_id == id) {
				this.MapIdList.Remove(_id);
				break;
			}
		}
	}

	
	/// <summary>
	/// True only when the level gift is bought and some configured level at or below the player's
	/// level has a saved claim flag of 0; a level whose key was never written does not count.
	/// Example: with ids [5, 10, 15], player level 12, level5 = 1 and level10 = 0, the result is
	/// true.
	/// </summary>
	public bool CanGetLevelGift(){
		bool can = false;
		string oneKey = UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_GIFT_BAG] + GlobalData.PAY_ID_LEVEL_GIFT_BAG;
		if (HasBoughtLevelGift())
		{
			int[] arr = StaticLevel_gift.Instance().allID;
			int n = arr.Length;
			int curLevel = UserData.instance.level;
			for (int i = 0; i < n; i++)
			{
				if(arr[i] <= curLevel)
				{
					string getKey = oneKey + "level" + arr[i];
					if (PlayerPrefsX.hasKey(getKey))
					{
						if (PlayerPrefsX.GetInt(getKey) == 0)
						{
							can = true;
							break;
						}
					}
				}
			}
		}
		return can;
	}

	/// <summary>
	/// Saves the purchase first, then notifies the level-gift window only if one is registered.
	/// </summary>
	public static void LevelBagBuySuccess(){
		BuySuccessLevelGift();
		if (UILevelGift != null)
			UILevelGift.BuySuccess();
	}

	public static void BuySuccessLevelGift(){
		PlayerPrefsX.SetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_GIFT_BAG] + GlobalData.PAY_ID_LEVEL_GIFT_BAG,0);
		GlobalFunc.SaveData ();
	}

	/// <summary>
	/// The flag is stored inverted: 0 means bought, and an absent key means not bought.
	/// </summary>
	public bool HasBoughtLevelGift(){
		string oneKey = UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_GIFT_BAG] + GlobalData.PAY_ID_LEVEL_GIFT_BAG;
		bool have = false;
		if (PlayerPrefsX.hasKey(oneKey))
		{
			have = PlayerPrefsX.GetInt(oneKey) == 0;
		}
		return have;
	}

	public void ReadLevelGift(){
		haveLevelGift = HasBoughtLevelGift();
		string oneKey = UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_GIFT_BAG] + GlobalData.PAY_ID_LEVEL_GIFT_BAG;
		// Cleared first because Dictionary.Add throws on a key already present, which a second
		// call would otherwise hit.
		levelHistoryDict.Clear ();
		int[] arr = StaticLevel_gift.Instance().allID;
		int n = arr.Length;
		for (int i = 0; i < n; i++)
		{
			int mark = PlayerPrefsX.GetInt(oneKey+"level" + arr[i] );
			levelHistoryDict.Add(arr[i], mark == 1);
		}
	}

	public void SaveLevelGift(){
		string oneKey = UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_GIFT_BAG] + GlobalData.PAY_ID_LEVEL_GIFT_BAG;
		// Writes 0 when bought, matching the inverted flag that HasBoughtLevelGift reads.
		PlayerPrefsX.SetInt(oneKey,haveLevelGift? 0 : 1);
		int[] arr = StaticLevel_gift.Instance().allID;
		int n = arr.Length;
		for (int i = 0; i < n; i++)
		{
			// Levels missing from the dictionary are written as 0, meaning unclaimed.
			if(levelHistoryDict.ContainsKey(arr[i]))
				PlayerPrefsX.SetInt(oneKey+"level" + arr[i],levelHistoryDict[arr[i]]? 1 : 0);
			else
				PlayerPrefsX.SetInt(oneKey+"level" + arr[i],0);
		}

	}

	/// <summary>
	/// Grants the configured diamond count for the level and marks the level claimed in both
	/// PlayerPrefsX and levelHistoryDict. Returns the amount granted.
	/// </summary>
	public int GetLevelGiftAward(int _level){
		int getMoney = StaticLevel_gift.Instance().getInt(_level,"num");
		DataTools.AddMoney(GlobalDef.MoneyType.MONEY_DIAMOND,getMoney,UDStatistics.DataKey.GemByOther);
		PlayerPrefsX.SetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_GIFT_BAG] + GlobalData.PAY_ID_LEVEL_GIFT_BAG+"level"+_level, 1);
		GlobalFunc.SaveData ();
		if (levelHistoryDict.ContainsKey (_level)) {
			levelHistoryDict[_level] = true;
		} else {
			levelHistoryDict.Add(_level,true);
		}
		return getMoney;
	}


}
