/*
 * Keeps the game shop's catalogue and runs purchases through one lazily created shared manager.
 * Items live per shop index (0 and 1) in ShopItemDics, and per-type id lists in DictShopLists.
 * Both are filled from saved server data when a saved version exists, otherwise from static
 * tables, and gift bags from GiftBagDataManager are merged into both shops afterwards. readData
 * must run first: it loads the catalogue, daily bought counts, auto-gift history, first-open flag
 * and the saved pay type. Buy then routes an item by cost type to currency deduction, native
 * payment calls or a debug path, guarded by the shared isPaying flag.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using CodeStage.AntiCheat;

public class ShopManager
{
	/// <summary>
	/// Values index PayTypes, PayTypesName and PayTypesIcon in parallel, so adding a value needs an
	/// entry at the same position in all three arrays; COUNT equals their length of five.
	/// </summary>
	public enum PayTypeIndex
	{
		PAY_OFFLINE = 0,
		THIRDPARTY,
		ALIPAY,
		WECHATPAY,
		XIAOMI,

		COUNT,
	};

	public PayTypeIndex curPayTypeIndex; // 计费类型索引
	public PayTypeIndex defaultThirdPartyIdx = PayTypeIndex.WECHATPAY; // 预置的默认第三方支付方式

	/// <summary>
	/// Entry order must follow PayTypeIndex; Buy reads the PAY_OFFLINE entry as the pay type for
	/// Money purchases, and SelectPayType copies an entry into selectPayType.
	/// </summary>
	public readonly string[] PayTypes = { "pay_offline", "thirdparty", "alipay", "wechatpay", "xiaomi"}; // 支付列表的内部名称
	public readonly string[] PayTypesName = { "UI_TEXT_PAY_TYPE_NAME_OFFLINE", "UI_TEXT_PAY_TYPE_NAME_THIRDPARTY", "UI_TEXT_PAY_TYPE_NAME_ALIPAY", "UI_TEXT_PAY_TYPE_NAME_WECHAT", "UI_TEXT_PAY_TYPE_NAME_XIAOMI" };
	public readonly string[] PayTypesIcon = { "ICON-duanxin", "ICON-yinlian", "ICON-zhifubao", "ICON-weixin", "ICON-xiaomi" };
	
	// 当前的支付方式缓存
	public string curPayType = string.Empty;
	// 运行时决定显示的支付方式选项
	public PayTypeIndex[] PayTypeSelectArray = { PayTypeIndex.WECHATPAY, PayTypeIndex.ALIPAY }; 

	/// <summary>
	/// Starts at the enum's zero value; the single-argument GetItem, GetShopList and SetShopList
	/// overloads cast it to the int shop index they look up.
	/// </summary>
	GlobalDef.ShopIndex curShopIndex;
	/// <summary>
	/// Set whenever the shop index, tab or lists change; nothing in this class clears it.
	/// </summary>
	public bool isDirty = false;
	public int activeTab = 0;
	/// <summary>
	/// Outer key is the shop index (0 or 1), inner key the item id; gift bags are inserted into
	/// both shops under the same id.
	/// </summary>
	public Dictionary<int, Dictionary<int, ShopItem>> ShopItemDics = new Dictionary<int, Dictionary<int, ShopItem>>();
	/// <summary>
	/// Lists hold item ids in table row order; the type-1 list can be the GiftIdList object owned
	/// by GiftBagDataManager rather than a copy.
	/// </summary>
	public Dictionary<int, Dictionary<int, List<int>>> DictShopLists = new Dictionary<int, Dictionary<int, List<int>>>(); //Key[1 ShopIndex, 2 ListType]
	public ShopManager.ShopDelegate OnBuySuccess;
	public ShopManager.ShopDelegate OnBuyFail;
	public bool PayDebug = false;
	public int GiftBagLeft = 1;
	public int isFirstPay = 0;
	public bool vipUp = false;
	public bool changeTab = true; // mark，是否从钻石切换到礼包
	/// <summary>
	/// Item id to number bought today; persisted as a JSON array of id/count objects under
	/// UserProName[111].
	/// </summary>
	private Dictionary<int, int> m_dailyBoughtCount = new Dictionary<int, int>();
	private List<string> m_autoGiftList = new List<string>();		//挂机玩家购买的礼包列表
	/// <summary>
	/// Order matters: GetCurCanBuyAutoGiftID offers the first key here that is not yet in
	/// m_autoGiftList.
	/// </summary>
	private string[] checkGiftList = { "wlsswz22", "wlsswz25", "wlsswz26", "wlsswz15" };

	/// <summary>
	/// All four versions start at -1; the local ones come from player prefs, and the requested ones
	/// are copied into the local ones by GetDataFromNet.
	/// </summary>
	private int m_localNoteVersion = -1;			//本地保存的短信商店版本
	private int m_localShopVersion = -1;			//本地保存的人民币商店版本
	private int m_requestNoteVersion = -1;			//向服务器请求返回的短信商店版本
	private int m_requestShopVersion = -1;			//向服务器请求返回的人民币商店版本
	private bool bFirstOpen = true;					//第一次打开普通商店

	private string userPayWays = "alipay";
	public List<PayRecordInfo> payRecordInfoList = new List<PayRecordInfo>();

	public int mShotMsgPriceLimit = 30; // 默认短信计费限制30元

	public struct PayRecordInfo
	{
		public string payType;
		public string goodsId;

		public string goodsName;

		public float money;
	}

	private bool m_bIsFirstChargeForDiamondDoubleAward = true;		//是否是首充双倍钻石


	public bool bNeedDiamondGrowGiftBag = true;
	public bool bNeedCornucopiaGiftBag = true;
	public bool bNeedDaily6GiftBag = true;
	private DiamondGrowGiftBagModel m_diamondGrowGiftBag = new DiamondGrowGiftBagModel();
	private CornucopiaGiftBagModel m_cornucopiaGiftBag = new CornucopiaGiftBagModel();
	private Daily6GiftBagModel m_daily6GiftBag = new Daily6GiftBagModel();

	/// <summary>
	/// Returns true only when the index actually changes, marking the shop dirty; setting the same
	/// index again leaves isDirty untouched.
	/// </summary>
	public bool SetShopIdex(GlobalDef.ShopIndex idx)
	{
		bool flag = false;
		if (curShopIndex != idx)
		{
			curShopIndex = idx;
			isDirty = true;
			flag = true;
		}
		return flag;
	}

	public GlobalDef.ShopIndex GetCurShopIndex()
	{
		return curShopIndex;
	}

	public BuyGoldEquip LegendaryEquipInstance;

	private static ShopManager mInstance = null;

	/// <summary>
	/// Built on first access; after DestroyInstance the next access creates a fresh manager with
	/// empty dictionaries, so readData must run again.
	/// </summary>
	public static ShopManager instance
	{
		get
		{
			if (mInstance != null)
			{
				return mInstance;
			}
			mInstance = new ShopManager();
			return mInstance;
		}
	}
	
	public ShopManager()
	{

	}

	public static void DestroyInstance()
	{
		mInstance = null;
	}
	
	/// <summary>
	/// Set by Buy to block a second purchase; cleared by BuySuccess, BuyFail or cancelPaying three
	/// seconds later.
	/// </summary>
	public bool isPaying
	{
		get;
		set;
	}

	public int currentPayId
	{
		get;
		set;
	}

	bool bInit = false;
	public bool bUseIphoneKind = false;
	public static bool bNeedConfirmByPayDiamond;
	public static bool bNeedConfirmByPayGold;

	/// <summary>
	/// Init runs before the daily counts are read; the two are independent, but both must finish
	/// before the shop is shown.
	/// </summary>
	public void readData()
	{
		Init();
		ReadDailyBoughtCount();
	}

	/// <summary>
	/// Clears the map first so a reread doesn't add to old counts; array entries without an "id"
	/// are skipped, and repeated ids are summed through AddDailyBoughtCount, e.g. {id 5, count 2}
	/// and {id 5, count 1} give 3.
	/// </summary>
	public void ReadDailyBoughtCount()
	{
		m_dailyBoughtCount.Clear();
		if (PlayerPrefsX.hasKey(UserDataDef.UserProName[111]))
		{
			string _json = PlayerPrefsX.GetString(UserDataDef.UserProName[111], string.Empty);
			LitJson.JSONNode _obj = LitJson.JSON.Parse(_json);
			if (_obj != null)
			{
				LitJson.JSONArray _jsonArr = _obj.AsArray;
				if (_jsonArr != null)
				{
					for (int i = 0; i < _jsonArr.Count; i++)
					{
						if (_jsonArr[i] != null)
						{
							LitJson.JSONClass _subObject = _jsonArr[i].AsObject;
							if (_subObject["id"] != null)
							{
								int _id = _subObject["id"].AsInt;
								int _count = _subObject["count"].AsInt;
								AddDailyBoughtCount(_id, _count);
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Adds to any existing count rather than replacing it, so a negative _count lowers the total.
	/// </summary>
	public void AddDailyBoughtCount(int _id, int _count)
	{
		if (m_dailyBoughtCount.ContainsKey(_id))
		{
			m_dailyBoughtCount[_id] += _count;
		}
		else
		{
			m_dailyBoughtCount.Add(_id, _count);
		}
	}

	/// <summary>
	/// Unknown ids read as 0.
	/// </summary>
	public int GetDailyBoughtCount(int _id)
	{
		int _count = 0;
		if (m_dailyBoughtCount.ContainsKey(_id))
		{
			_count = m_dailyBoughtCount[_id];
		}
		return _count;
	}

	/// <summary>
	/// Writes the now empty map back, so the stored counts are wiped too, not only the in-memory
	/// ones.
	/// </summary>
	public void ResetDailyBoughtCount()
	{
		m_dailyBoughtCount.Clear();
		SaveDailyBoughtCount();
	}

	/// <summary>
	/// Rewrites the whole map on each call; PlayerPrefsX.Save flushes it immediately.
	/// </summary>
	public void SaveDailyBoughtCount()
	{
		LitJson.JSONArray _jsonArr = new LitJson.JSONArray();
		foreach(KeyValuePair<int, int> kvp in m_dailyBoughtCount)
		{
			LitJson.JSONClass _obj = new LitJson.JSONClass();
			_obj.Add("id", new LitJson.JSONData(kvp.Key));
			_obj.Add("count", new LitJson.JSONData(kvp.Value));
			_jsonArr.Add(_obj);
		}
		PlayerPrefsX.SetString(UserDataDef.UserProName[111], _jsonArr.ToString());
		PlayerPrefsX.Save();
	}

	/// <summary>
	/// Order matters: the catalogue is loaded (saved data first, static tables as the fallback),
	/// then gift bags are merged in and the auto-gift and first-open state read. The shop index
	/// switches to PREFERENTIAL for any shop kind other than 0, and the saved pay type is read
	/// last.
	/// </summary>
	private void Init()
	{
		bInit = true;
		isPaying = false;
		if (!LoadDataFromPlayerPrefsX())
		{
			LoadDataFromStatic();
		}
		LoadGiftData();
		LoadAutoGift();
		LoadFirstOpen();
		if (GetShopKind() != 0)
		{
			SetShopIdex(GlobalDef.ShopIndex.PREFERENTIAL);
		}
		InitDiamondGrowGiftBag();
		InitCornucopiaGiftBag();
		InitDaily6GiftBag();
		InitPayType();
	}

	/// <summary>
	/// Creates the inner dictionary for a new shop index and replaces any item already stored under
	/// the same id.
	/// </summary>
	void SetItemIntoDict(int shopIdx, int _id, ShopItem _item)
	{
		if (ShopItemDics.ContainsKey(shopIdx))
		{
			Dictionary<int, ShopItem> _idDict = ShopItemDics[shopIdx];
			if (_idDict.ContainsKey(_id))
			{
				_idDict[_id] = _item;
			}
			else
			{
				_idDict.Add(_id, _item);
			}
		}
		else
		{
			Dictionary<int, ShopItem> _idDict = new Dictionary<int, ShopItem>();
			_idDict.Add(_id, _item);
			ShopItemDics.Add(shopIdx, _idDict);
		}
	}
	/* 增加动态礼包*/
	public void LoadGiftData()
	{
		// Each gift bag model is stored as a ShopItem in both shops, so GetItem finds it whichever
		// shop is current. The GetShopList calls then make sure each shop has a type-1 list; when
		// one is missing, it is bound to GiftBagDataManager's GiftIdList.
		foreach (GiftBagModel model in GiftBagDataManager.instance.GiftBags)
		{
			SetItemIntoDict(0, (int)model.id, model);
			SetItemIntoDict(1, (int)model.id, model);
		}
		GetShopList(0, 1);
		GetShopList(1, 1);
	}

	/// <summary>
	/// 加载自动玩家前几次购买的礼包列表
	/// </summary>
	void LoadAutoGift()
	{
		// Cleared before reading so a reload doesn't duplicate keys.
		m_autoGiftList.Clear();
		string _key = UserDataDef.UserProName[64];
		if (PlayerPrefsX.hasKey(_key))
		{
			string[] _tempArr = PlayerPrefsX.GetStringArray(_key);
			for (int i = 0; i < _tempArr.Length; i++)
			{
				m_autoGiftList.Add(_tempArr[i]);
			}
		}
	}

	void SaveAutoGift()
	{
		string _key = UserDataDef.UserProName[64];
		PlayerPrefsX.SetStringArray(_key, m_autoGiftList.ToArray());
		GlobalFunc.SaveData();
	}

	bool HasAutoGiftBought(string giftKey)
	{
		bool flag = false;
		for (int i = 0; i < m_autoGiftList.Count; i++)
		{
			if (giftKey == m_autoGiftList[i])
			{
				flag = true;
				break;
			}
		}
		return flag;
	}

	bool IsAutoGift(string giftKey)
	{
		bool flag = false;
		for (int i = 0; i < checkGiftList.Length; i++)
		{
			if (giftKey == checkGiftList[i])
			{
				flag = true;
				break;
			}
		}
		return flag;
	}
	
	/// <summary>
	/// Walks checkGiftList in order and returns the gift bag id of the first key not yet bought;
	/// e.g. with the first two keys bought it resolves the third. Returns -1 when every key is
	/// bought.
	/// </summary>
	public int GetCurCanBuyAutoGiftID()
	{
		int curID = -1;
		for (int i = 0; i < checkGiftList.Length; i++)
		{
			if (!HasAutoGiftBought(checkGiftList[i]))
			{
				curID = GiftBagDataManager.instance.GetGiftBagIDByCocopay(checkGiftList[i]);
				break;
			}
		}
		return curID;
	}

	/// <summary>
	/// Records a key only when GlobalData.bAutoGift is set and the key is one of checkGiftList; a
	/// repeat call appends the key again, which doesn't change HasAutoGiftBought.
	/// </summary>
	public void BuyAutoGiftSuccess(string giftKey)
	{
		if ((GlobalData.bAutoGift == true) && IsAutoGift(giftKey))
		{
			m_autoGiftList.Add(giftKey);
			SaveAutoGift();
		}
	}

	
	/// <summary>
	/// Shop 0 reads StaticShop; shop 1 reads StaticShop3 or StaticShop2 depending on
	/// bUseIphoneKind, which therefore has to be set before readData.
	/// </summary>
	void LoadDataFromStatic()
	{
		ShopItemDics.Clear();
		DictShopLists.Clear();
		LoadDataFromStatic(0, StaticShop.Instance());
		if (bUseIphoneKind)
		{
			LoadDataFromStatic(1, StaticShop3.Instance());
		}
		else
		{
			LoadDataFromStatic(1, StaticShop2.Instance());
		}
		
		isDirty = true;
	}
	
	/// <summary>
	/// Turns each table row into a ShopItem and adds its id to the per-type list for this shop. The
	/// diamond, gold and porpId counters number icons in row order within one call.
	/// </summary>
	void LoadDataFromStatic(int shopIdx, csvDataParent data)
	{
		int count = data.dict.Count;
		int diamond = 8;
		int gold = 2;
		int porpId = 35;
		for(int i = 0; i < count; i++)
		{
			ShopItem _shopItem = new ShopItem();
			_shopItem.id = data.allID[i];
			_shopItem.name = data.getStr(_shopItem.id, "name");
			if (data.hasKey("name_TW"))
			{
				_shopItem.name_TW = data.getStr(_shopItem.id, "name_TW");
			}
			else
			{
				_shopItem.name_TW = _shopItem.name;
			}
			_shopItem.itemId = data.getInt(_shopItem.id, "item_id");
			// Tab numbers map through GetItemType; an unknown tab gives None, and such an item is
			// stored in the dictionary but added to no list.
			_shopItem.itemType = GetItemType(data.getInt(_shopItem.id, "tab"));
			_shopItem.itemMax = data.getInt(_shopItem.id, "max_num");
			_shopItem.cmId = data.getInt(_shopItem.id, "cmId");
			_shopItem.ctId = data.getStr(_shopItem.id, "ctId");
			_shopItem.mmId = data.getInt(_shopItem.id, "mmId");
			_shopItem.cuId = data.getInt(_shopItem.id, "cuId");
			_shopItem.cocospay = data.getStr(_shopItem.id, "cocospay");
			
			if (_shopItem.itemType == ShopItemType.Weapon)
			{
				EquipmentItem _equip = new EquipmentItem(new LocalEquipData(_shopItem.itemId, 0, 0, 0));				
				// Weapon names come from the equipment table keyed by item_id, replacing the shop
				// row's names.
				_shopItem.name = StaticEquipment.Instance().getStr(_shopItem.itemId, "name");
				_shopItem.name_TW = StaticEquipment.Instance().getStr(_shopItem.itemId, "name_TW");
			}
			
			_shopItem.itemDesc = data.getStr(_shopItem.id, "txt");
			if (data.hasKey("txt_TW"))
			{
				_shopItem.itemDesc_TW = data.getStr(_shopItem.id, "txt_TW");
			}
			else
			{
				_shopItem.itemDesc_TW = _shopItem.itemDesc;
			}
			_shopItem.itemCount = data.getInt(_shopItem.id, "num");
			
			_shopItem.markType = data.getInt(_shopItem.id, "mark_type");
			_shopItem.markTxt = data.getStr(_shopItem.id, "mark_text");
			_shopItem.costType = (CostType)data.getInt(_shopItem.id, "price_type");
			_shopItem.cost = (float)data.getInt(_shopItem.id, "price");
			_shopItem.cost2 = (float)data.getInt(_shopItem.id, "price2");
			
			if (_shopItem.itemType == ShopItemType.Diamond)
			{
				// Diamond icons run shop_08 to shop_13 and then stay at shop_13; e.g. the seventh
				// diamond row has diamond = 14 and gets "shop_13".
				if (diamond >13)
				{
					_shopItem.icon = string.Format("shop_{0:D02}", 13);
				}
				else
				{
					_shopItem.icon = string.Format("shop_{0:D02}", diamond);
				}
				diamond++;
				
				List<int> _lstDiamond = GetShopList(shopIdx, (int)_shopItem.itemType);
				_lstDiamond.Add(_shopItem.id);
			}
			else if (_shopItem.itemType == ShopItemType.Gold)
			{
				// Plain concatenation, so the first gold row gives "shop_02" and the third
				// "shop_04".
				_shopItem.icon = "shop_0" + gold;
				gold++;
				
				List<int> _lstGold = GetShopList(shopIdx, (int)_shopItem.itemType);
				_lstGold.Add(_shopItem.id);
			}
			else if (_shopItem.itemType == ShopItemType.GiftBag)
			{
			}
			else if (_shopItem.itemType == ShopItemType.Weapon)
			{
				_shopItem.icon = EquipmentItem.GetData(_shopItem.itemId).icon;
				
				List<int> _lstWeapon = GetShopList(shopIdx, (int)_shopItem.itemType);
				_lstWeapon.Add(_shopItem.id);
			}
			else if (_shopItem.itemType == ShopItemType.Material)
			{
				// Material icons count up from shop_35 in row order.
				_shopItem.icon = "shop_" + porpId;
				
				List<int> _lstMaterial = GetShopList(shopIdx, (int)_shopItem.itemType);
				_lstMaterial.Add(_shopItem.id);
				porpId ++;
			}
			else if (_shopItem.itemType == ShopItemType.GodGeneral)
			{
				string iconStr = StaticHero.Instance().getStr(_shopItem.itemId, "icon");
				_shopItem.icon = "shop_" + iconStr;
				
				List<int> _lstGod = GetShopList(shopIdx, (int)_shopItem.itemType);
				_lstGod.Add(_shopItem.id);
				// On operator packages, GodGeneral items are sold for diamonds: cost2 when it is
				// positive, otherwise 11800.
				if (isOperatorPkg())
				{
					if (_shopItem.cost2 > 0)
					{
						_shopItem.cost = _shopItem.cost2;
					}
					else
					{
						_shopItem.cost = 11800; // 118元开服限时
					}
					_shopItem.costType = CostType.Diamond;
				}
			}
			else if (_shopItem.itemType == ShopItemType.Fashion)
			{
				List<int> _lstFashion = GetShopList(shopIdx, (int)_shopItem.itemType);
				_lstFashion.Add(_shopItem.id);
			}

			// Computed after any price override above, so it is based on the final cost.
			_shopItem.originalPrice = GlobalFunc.GetOriginalPrice(_shopItem.cost, _shopItem.markTxt);
			
			SetItemIntoDict(shopIdx, _shopItem.id, _shopItem);	
		}
	}

	/// <summary>
	/// The presence of key UserProName[52] decides whether saved server data is used. Versions come
	/// from keys 52 and 53, and the saved JSON for shop 0 and shop 1 from keys 54 and 55. Returning
	/// false sends Init to the static tables.
	/// </summary>
	bool LoadDataFromPlayerPrefsX()
	{
		bool bSuccess = false;
		if (PlayerPrefsX.hasKey(UserDataDef.UserProName[52]))
		{
			localNoteVersion = PlayerPrefsX.GetInt(UserDataDef.UserProName[52]);
			localShopVersion = PlayerPrefsX.GetInt(UserDataDef.UserProName[53]);

			ShopItemDics.Clear();
			DictShopLists.Clear();
			string _note = PlayerPrefsX.GetString(UserDataDef.UserProName[54], string.Empty);
			ParseData(0, _note);
			string _shop = PlayerPrefsX.GetString(UserDataDef.UserProName[55], string.Empty);
			ParseData(1, _shop);

			bSuccess = true;
		}
		return bSuccess;
	}
	
	/// <summary>
	/// Maps table tab numbers to item types: 1 Diamond, 2 GiftBag, 3 Gold, 4 Weapon, 5 Material, 6
	/// GodGeneral, 7 Fashion; anything else gives None.
	/// </summary>
	private ShopItemType GetItemType(int tab)
	{
		if (tab == 1)
		{
			return ShopItemType.Diamond;
		}
		else if (tab == 3)
		{
			return ShopItemType.Gold;
		}
		else if (tab == 4)
		{
			return ShopItemType.Weapon;
		}
		else if (tab == 2)
		{
			return ShopItemType.GiftBag;
		}
		else if (tab == 5)
		{
			return ShopItemType.Material;
		}
		else if (tab == 6)
		{
			return ShopItemType.GodGeneral;
		}
		else if (tab == 7)
		{	
			return ShopItemType.Fashion;
		}
		
		return ShopItemType.None;
	}
	
	private CostType GetCostType(int type)
	{
		return CostType.Money;
	}

	private void Update ()
	{
	}

	/// <summary>
	/// Runs on the thread Buy starts and clears isPaying after 3000 ms whatever the payment
	/// outcome, so another Buy can start three seconds later even while a native payment is
	/// pending.
	/// </summary>
	private void cancelPaying(){
		System.Threading.Thread.Sleep(3000);
		if(isPaying){
			isPaying = false;
		}
	}

	// 推荐的接口
	public void Buy(int id, CostType costType = CostType.None)
	{
		bool _debug = this.PayDebug;
		ShopItem item = GetItem(id);
		if (item == null)
		{
			Debug.Log("item is null");
			return;
		}

		if(isPaying) return;
		isPaying = true;
		System.Threading.Thread changestatus = new System.Threading.Thread(cancelPaying);
		changestatus.Start();
		
		currentPayId = id;
		float _price = item.cost;
		// CostType.None means use the item's own cost type.
		if (costType == CostType.None)
		{
			costType = item.costType;
		}

		// Money prices above 30 switch to third-party payment; e.g. a cost of 30 stays Money,
		// while 30.5 becomes Thirdparty.
		if (costType == CostType.Money && _price > 30)
		{
			costType = CostType.Thirdparty;
		}

		// vipExp is reset here and set to the price only on money paths, so Diamond and Gold
		// purchases carry 0.
		item.vipExp = 0;
		if (_debug == false)
		{
			switch (costType)
			{
			// These payment branches call neither BuySuccess nor BuyFail, so isPaying stays set
			// until one of them is called or cancelPaying clears it.
			case CostType.Money:
				Debuger.Log("pay shotmsg");
				string cmIap = this.PayTypes[(int)PayTypeIndex.PAY_OFFLINE];
				string _goodName = (item.itemType == ShopItemType.GiftBag) ? item.name : item.itemDesc;
				
				Pay(""+item.id, _goodName, _price, (int)item.itemCount, cmIap, ""+item.cmId, item.ctId, ""+item.cuId, ""+item.mmId, item.cocospay, null);
				// android计费增加附加参数cocospay，取值参照各渠道的计费点列表
				item.vipExp = _price;
				break;
			case CostType.Thirdparty:
			case CostType.Alipay:
			case CostType.Wechatpay:
				Debuger.Log("pay Thirdparty");
				string payType = UserPayWays;
				// Gift bags are charged costThirdparty here rather than cost, and they pass their
				// own iap code.
				_price = (item.itemType == ShopItemType.GiftBag) ? item.costThirdparty : item.cost;
				string _goodName2 = (item.itemType == ShopItemType.GiftBag) ? item.name : item.itemDesc;
				string _iap = (item.itemType == ShopItemType.GiftBag) ? item.iap : null;

				PayThirdParty(""+item.id, _goodName2, _price, (int)item.itemCount, payType, ""+item.cmId, item.ctId, ""+item.cuId, ""+item.mmId, item.cocospay, _iap);
				item.vipExp = _price;
				break;
			case CostType.Diamond:
				// The price is cast to int for both the balance check and the deduction; e.g. 9.9
				// compares and subtracts as 9.
				if (UserData.instance.getMoney((int)GlobalDef.MoneyType.MONEY_DIAMOND) < (int)_price)
				{
					UITipManager.instance.ShowMoneyNotEnough("Tip_NoDiamond", GlobalDef.MoneyType.MONEY_DIAMOND);
					BuyFail(id);
					return;
				}
				UserData.instance.subMoney((int)GlobalDef.MoneyType.MONEY_DIAMOND, (int)_price);

				AndroidScript.instance.onPurchase((string)item.name, ""+item.itemCount, ""+item.cost);
				
				BuySuccess(id);
				break;
			case CostType.Gold:
				if (UserData.instance.getMoney((int)GlobalDef.MoneyType.MONEY_GOLD) < (int)_price)
				{
					UITipManager.instance.ShowMoneyNotEnough("Tip_NoMoney", GlobalDef.MoneyType.MONEY_GOLD);
					BuyFail(id);
					return;
				}
				UserData.instance.subMoney((int)GlobalDef.MoneyType.MONEY_GOLD, (int)_price);
				AndroidScript.instance.onPurchase((string)item.name, ""+item.itemCount, ""+item.cost);
				BuySuccess(id);
				break;
			}
		}
		else
		{
			// Debug purchases record the charge and statistics and then report success without any
			// payment; the Diamond and Gold cases deduct nothing. With closeDebug at 0 or below
			// nothing runs, and isPaying waits for cancelPaying.
			if (GlobalData.closeDebug > 0)
			{
				switch (costType)
				{
				case CostType.Money:
					// 存储支付记录
					item.vipExp = _price;
					SendPayRecord(""+item.id);
					// calculating charge money for activity
					if (ActivityData.getInstance() != null)
					{
						ActivityData.getInstance().updateChargeMoney((int)_price);
					}

					//the statistics for pay tips displayed
					UDStatistics.instance.AddPayData(item.GetName(), item.cocospay);
					break;
				case CostType.Thirdparty:
				case CostType.Alipay:
				case CostType.Wechatpay:
					_price = (item.itemType == ShopItemType.GiftBag) ? item.costThirdparty : item.cost;
					item.vipExp = _price;
					// 存储支付记录
					SendPayRecord(""+item.id);
					// calculating charge money for activity
					if (ActivityData.getInstance() != null)
					{
						ActivityData.getInstance().updateChargeMoney((int)_price);
					}
					//the statistics for pay tips displayed
					UDStatistics.instance.AddPayData(item.GetName(), item.cocospay);
					break;
				case CostType.Diamond:
					break;
				case CostType.Gold:
					break;
				}
				BuySuccess(id);
			}
		}
	}

	void delayPayingStatus()
	{
		this.isPaying = false;
	}

	/// <summary>
	/// Buy the success.
	/// </summary>
	/// <param name="id">Identifier.</param>
	public void BuySuccess(int id)
	{
		Debug.Log ("Shop Item Buy Success!!!   " + id);
		isPaying = false;
		ShopItem item = GetItem (id);
		if (item.itemType == ShopItemType.GiftBag)
		{
			item.Run();

            SimpleJson.JsonObject _jsonObj = new SimpleJson.JsonObject();
            _jsonObj.Add("gift_name", item.name);
            _jsonObj.Add("gift_price", item.costThirdparty.ToString());
            _jsonObj.Add("gift_action", "buySuccess");
            AndroidScript.instance.LogEvent("payCheck", _jsonObj.ToString());
		}
		else
		{
			item.Run ();
		}
		
		if (OnBuySuccess != null)
		{
			OnBuySuccess(id);
		}

		if (item.IsPayUseMoney())
		{
			if (item.costType == CostType.Money)
			{
				UDStatistics.instance.AddGlobalData(UDStatistics.DataKey.PayByShotMsg, 1);
			}

			// 记录当前的支付方式
			if(this.bNeedShowPayTypeSelect() && item.costType != CostType.Money)
			{
				this.curPayType = this.selectPayType;
				this.SavePayType();
			}
		}
	}
	
	/// <summary>
	/// Buy the fail.
	/// </summary>
	/// <param name="id">Identifier.</param>
	public void BuyFail(int id)
	{
		isPaying = false;
		if (GetItem(id) == null)
		{
			UITipManager.instance.ShowNormal("Tip_BuyFail");
			return;
		}
		
		if (GetItem(id).IsPayUseMoney())
		{
			UITipManager.instance.ShowNormal("Tip_BuyFail");
		}
		
		if (OnBuyFail != null)
		{
			OnBuyFail(id);
		}
	}
	
	/// <summary>
	/// Determines whether this instance can buy.
	/// </summary>
	/// <returns>
	/// <c>true</c> if this instance can buy; otherwise, <c>false</c>.
	/// </returns>
	public bool CanBuy()
	{
		return !isPaying;
	}
	
	/// <summary>
	/// 推荐以后用这个方法，这个方法没有加载过数据的话会创建一个空的
	/// Gets the shop list.
	/// </summary>
	/// <returns>The shop list.</returns>
	/// <param name="shopIdx">Shop index.</param>
	Dictionary<int, List<int>> GetShopLists(int shopIdx)
	{
		if (DictShopLists.ContainsKey(shopIdx))
		{
			return DictShopLists[shopIdx];
		}
		
		Dictionary<int, List<int>> DictList = new Dictionary<int, List<int>>();
		DictShopLists.Add(shopIdx, DictList);
		return DictList;
	}
	
	/// <summary>
	/// 推荐以后用这个方法，这个方法没有加载过数据的话会创建一个空的
	/// Gets the shop list.
	/// </summary>
	/// <returns>The shop list.</returns>
	/// <param name="shopIdx">Shop index.</param>
	/// <param name="typeIdx">Type index.</param>
	public List<int> GetShopList(int shopIdx, int typeIdx)
	{
		Dictionary<int, List<int>> DictList = GetShopLists(shopIdx);
		if (DictList.ContainsKey(typeIdx))
		{
			return DictList[typeIdx];
		}
		if (typeIdx == 1)		//如果是类型是礼包的话，则使用动态礼包
		{
			List<int> _listGiftBagId = GiftBagDataManager.instance.GiftIdList;
			DictList.Add(typeIdx, _listGiftBagId);
			return _listGiftBagId;
		}

		List<int> List = new List<int>();
		DictList.Add(typeIdx, List);
		return List;
	}
	
	public List<int> GetShopList(int typeIdx)
	{
		return GetShopList((int)curShopIndex, typeIdx);
	}
	
	void SetShopList(int typeIdx, List<int> lst)
	{
		SetShopList((int)curShopIndex, typeIdx, lst);
	}
	
	/// <summary>
	/// Replaces the stored list object, so holders of the previous list no longer see updates.
	/// </summary>
	void SetShopList(int shopIdx, int typeIdx, List<int> lst)
	{
		Dictionary<int, List<int>> DictList = GetShopLists(shopIdx);
		if (DictList.ContainsKey(typeIdx))
		{
			DictList[typeIdx] = lst;
		}
		else
		{
			DictList.Add(typeIdx, lst);
		}
	}
	
	public ShopItem GetItem(int id)
	{
		return GetItem((int)curShopIndex, id);
	}
	
	/// <summary>
	/// Returns null when either the shop index or the id is unknown.
	/// </summary>
	public ShopItem GetItem(int shopIdx, int id)
	{
		if (ShopItemDics.ContainsKey(shopIdx))
		{
			Dictionary<int, ShopItem> _idDict = ShopItemDics[shopIdx];
			if (_idDict.ContainsKey(id))
			{
				return _idDict[id];
			}
		}
		
		return null;
	}
	
	/// <summary>
	/// Returns an empty string for cost types other than Diamond and Gold.
	/// </summary>
	public string GetCostIcon(CostType type)
	{
		string _icon = "";
		if (type == CostType.Diamond)
		{
			_icon = "ui_mon_yuanbao";
		}
		else if (type == CostType.Gold)
		{
			_icon = "ui_mon_yinliang";
		}
		
		return _icon;
	}
	
	/// <summary>
	/// Changes the tab.
	/// </summary>
	/// <param name="idx">Index.</param>
	public void ChangeTab(ListType idx)
	{
		if (idx == ListType.GiftBag && !HaveGiftBag())
		{
			idx = ListType.Diamond;
		}
		activeTab = (int)idx;
		changeTab = true;
		isDirty = true;
	}

	public void RunLevelGift(int level)
	{
		UITipManager.instance.ShowNormal("get level " + level + "diamond reward");
	}
	
	/// <summary>
	/// 礼包被处理了之后，要把它从列表中注销
	/// </summary>
	/// <returns><c>true</c>, if item from list was removed, <c>false</c> otherwise.</returns>
	/// <param name="id">Identifier.</param>
	public bool RemoveItemFromList(int id)
	{
		ShopItem _item = GetItem(id);
		UnityEngine.Debug.Log ("remove enter");
		if (_item == null)
		{
			return false;
		}
		
		List<int> _newList = new List<int>();
		
		bool _remove = false;
		switch (_item.itemType)
		{
		case ShopItemType.GiftBag:
			List<int> _giftBag = GetShopList((int)ListType.GiftBag);
			UnityEngine.Debug.Log("remove giftBag" + (int)ListType.GiftBag + "~~~" + _giftBag);
			int _count = _giftBag.Count;
			for (int i = 0; i < _count; i++)
			{
				if (_giftBag[i] == id)
				{
					_remove = true;
					continue;
				}
				
				_newList.Add(_giftBag[i]);
			}
			
			foreach (KeyValuePair<int, Dictionary<int, List<int>>> kvp in DictShopLists)
			{
				if (kvp.Value.ContainsKey((int)ListType.GiftBag))
				{
					SetShopList(kvp.Key, (int)ListType.GiftBag, _newList);
				}
			}
			break;
		}
		
		if (_remove)
		{
			UnityEngine.Debug.Log ("remove success");
			isDirty = true;
		}
		return _remove;
	}

	/// <summary>
	/// True when the current gift list is non-empty, the diamond-grow bag is wanted and has data,
	/// or a wanted cornucopia or daily-6 bag is not yet bought today. bNeedDaily6GiftBag is false
	/// after Init unless changed later.
	/// </summary>
	public bool HaveGiftBag()
	{
		List<int> _giftBag = GetShopList((int)ListType.GiftBag);
		
		int _count = _giftBag.Count;
		if(_count > 0 || (bNeedDiamondGrowGiftBag && diamondGrowGiftBag.HasData()))
		{
			return true;
		}
		
		// 如果需要生存之泉礼包，并且今天还没买过
		if(bNeedCornucopiaGiftBag && !CornucopiaGiftBagModel.instance.bDailyBought)
		{
			return true;
		}
		
		// 如果需要千军万马礼包，并且今天还没买过
		if(bNeedDaily6GiftBag && !Daily6GiftBagModel.instance.bDailyBought)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// LegendaryEquipInstance is not set in this class and must be assigned before either call.
	/// </summary>
	public void GetLegendaryWeapon()
	{
		LegendaryEquipInstance.buyWeapon();
	}

	public void GetLegendaryEquip()
	{
		LegendaryEquipInstance.buyGodEquip();
	}

	public int localNoteVersion 
	{
		get { return m_localNoteVersion; }
		set { m_localNoteVersion = value; }
	}

	public int localShopVersion 
	{
		get { return m_localShopVersion; }
		set { m_localShopVersion = value; }
	}

	public int requestNoteVersion
	{
		get { return m_requestNoteVersion; }
		set { m_requestNoteVersion = value; }
	}

	public int requestShopVersion
	{
		get { return m_requestShopVersion; }
		set { m_requestShopVersion = value; }
	}

	/// <summary>
	/// True means the shop must be fetched again; any index other than SHORTMSG and PREFERENTIAL
	/// returns true.
	/// </summary>
	public bool CheckShopVersion(GlobalDef.ShopIndex shopIdx, int version)
	{
		bool _needGetData = true;
		switch (shopIdx)
		{
			case GlobalDef.ShopIndex.SHORTMSG:
				_needGetData = m_localNoteVersion != version;
				break;

			case GlobalDef.ShopIndex.PREFERENTIAL:
				_needGetData = m_localShopVersion != version;
				break;
		}

		return _needGetData;
	}

	/// <summary>
	/// requestNoteVersion or requestShopVersion must be set before this call, since it becomes the
	/// local version. The data is parsed, then the version and raw JSON are saved under the same
	/// keys LoadDataFromPlayerPrefsX reads. Other indexes store nothing but still save.
	/// </summary>
	public void GetDataFromNet(int shopIdx, string dataJson)
	{
		switch (shopIdx)
		{
			case (int)GlobalDef.ShopIndex.SHORTMSG:
				localNoteVersion = requestNoteVersion;
				ParseData(shopIdx, dataJson);
				PlayerPrefsX.SetInt(UserDataDef.UserProName[52], localNoteVersion);
				PlayerPrefsX.SetString(UserDataDef.UserProName[54], dataJson);
				break;
			
			case (int)GlobalDef.ShopIndex.PREFERENTIAL:
				localShopVersion = requestShopVersion;
				ParseData(shopIdx, dataJson);
				PlayerPrefsX.SetInt(UserDataDef.UserProName[53], localShopVersion);
				PlayerPrefsX.SetString(UserDataDef.UserProName[55], dataJson);
				break;
		}
		GlobalFunc.SaveData();
	}

	/// <summary>
	/// Only this shop's per-type lists are cleared; items in ShopItemDics whose ids are missing
	/// from the new data stay there. LoadGiftData runs last to rebind the cleared gift list.
	/// </summary>
	void ParseData(int shopIdx, string dataJson)
	{
		isDirty = true;
		Dictionary<int, List<int>> _dictLst = GetShopLists(shopIdx);
		_dictLst.Clear();
		csvDataParent data = new csvDataParent();
		data.ParseData(dataJson);
		LoadDataFromStatic(shopIdx, data);
		
		data = null;
		LoadGiftData();
	}

	/// <summary>
	/// Keeps the default true when nothing was saved.
	/// </summary>
	void LoadFirstOpen()
	{
		if (PlayerPrefsX.hasKey(UserDataDef.UserProName[51]))
		{
			bFirstOpen = PlayerPrefsX.GetBool(UserDataDef.UserProName[51]);
		}
	}

	public void SaveFirstOpen()
	{
		bFirstOpen = false;
		PlayerPrefsX.SetBool(UserDataDef.UserProName[51], bFirstOpen);
		GlobalFunc.SaveData();
	}

	public bool IsFirstOpen()
	{
		return bFirstOpen;
	}
	// 支付方式
	public string UserPayWays
	{
		get { return userPayWays; }
		set { userPayWays = value; }
	}

	/// <summary>
	/// Resets to "alipay" first, and keeps it when status is not "ok" or no listed way matches. Any
	/// of the four matching names wins over "wx_wap", which gives "wechatpay" only on its own.
	/// </summary>
	public void ParseUserPayWays(LitJson.JSONNode jsonNode)
	{
		userPayWays = "alipay";
		string _status = jsonNode["status"].ToString();
		if (string.Compare(_status, "ok") == 0)
		{
			LitJson.JSONArray _jsonArr = jsonNode["info"].AsArray;
			if (_jsonArr != null)
			{
				int aliPayCount = 0;
				int weChatCount = 0;
				for (int i = 0; i < _jsonArr.Count; i++)
				{
					string _payway = _jsonArr[i].ToString();
					if (string.Compare(_payway, "h5_alipay") == 0 || string.Compare(_payway, "alipaymobile") == 0 || string.Compare(_payway, "alipay") == 0 || string.Compare(_payway, "btl_alipay") == 0)
					{
						aliPayCount ++;
					}

					if (string.Compare(_payway, "wx_wap") == 0)
					{
						weChatCount ++;
					}
				}

				if (aliPayCount > 0)
				{
					UserPayWays = "alipay";
				}
				else if (weChatCount > 0)
				{
					UserPayWays = "wechatpay";
				}
			}
		}

	}

	public bool isOperatorPkg()
	{
		bool _isOP = !ChannelMgr.GetInstance().isNormalChannel();
		return _isOP;
	}

	public bool IsFirstChargeForDiamondDoubleAward
	{
		get { return m_bIsFirstChargeForDiamondDoubleAward; }
		set { m_bIsFirstChargeForDiamondDoubleAward = value; }
	}

	public void SendPayRecord(string goodsId)
	{
	}

	/// <summary>
	/// 支付接口
	/// </summary>
	/// <param name="goodsId">通用商品ID</param>
	/// <param name="goodsName">通用商品名字</param>
	/// <param name="price">人民币价格</param>
	/// <param name="num">数量</param>
	/// <param name="payType">支付类型</param>
	/// <param name="cmIap">移动支付的IAP码</param>
	/// <param name="ctIap">电信支付的IAP码</param>
	/// <param name="cuIap">联通支付的IAP码</param>
	/// <param name="cmmIap">MM支付的IAP码</param>
	/// <param name="middleIap">中间IAP码</param>
	/// <param name="channelBilling">指定使用某个计费</param>
	public void Pay(string goodsId, string goodsName, float price, int num, string payType, string cmIap, string ctIap, string cuIap, string cmmIap, string middleIap, string channelBilling=null)
	{
		if (ChannelMgr.GetInstance().IsXiaomi() && ChannelMgr.XiaomiIapDic.ContainsKey(middleIap))
		{
			ChannelMgr.XiaomiIap _xiaomiIap = ChannelMgr.XiaomiIapDic[middleIap];
			cmIap = _xiaomiIap.cmId;
			ctIap = _xiaomiIap.ctId;
			cuIap = _xiaomiIap.cuId;
		}

		if (string.IsNullOrEmpty(channelBilling))
		{
			channelBilling = StaticChannelBilling.Instance().getStr(middleIap, ChannelMgr.GetInstance().getChannelId());
		}
		if (string.IsNullOrEmpty(channelBilling) || channelBilling == "-1")
		{
			AndroidScript.instance.pay(goodsId, goodsName, price, num, payType, cmIap, ctIap, cuIap, cmmIap, middleIap, "0");
		}
		else
		{
			AndroidScript.instance.pay(goodsId, goodsName, price, num, payType, cmIap, ctIap, cuIap, cmmIap, middleIap, channelBilling);
		}
	}

	/// <summary>
	/// Returns 1 when bUseIphoneKind is set or for the two listed channel ids, 0 for operator
	/// packages, and 2 otherwise; Init switches to PREFERENTIAL for any value other than 0.
	/// </summary>
	public int GetShopKind()
	{
		string _channelId = ChannelMgr.GetInstance().getChannelId();

		if (bUseIphoneKind || _channelId == "001184" || _channelId == "000054")
		{
			return 1;
		}
		else if (isOperatorPkg())
		{
			return 0;
		}
		return 2;
	}

	/// <summary>
	/// Checks the shot message price limit.
	/// </summary>
	/// <returns>The shot message price limit.</returns>
	public int CheckShotMsgPriceLimit()
	{
		if (ChannelMgr.GetInstance().IsXiaomi())
		{
			// 小米计费点为30元
			mShotMsgPriceLimit = 30;
		}
		else
		{
			mShotMsgPriceLimit = 30;
		}

		return mShotMsgPriceLimit;
	}

	public enum ShopType { DIAMOND = 2 }	// the GetShopKind of a channel whose revive is paid in diamonds

	/// <summary>
	/// GiftBag = 1 matches the typeIdx 1 that GetShopList binds to GiftBagDataManager's id list.
	/// </summary>
	public enum ListType
	{
		Diamond = 0,
		GiftBag = 1,
		Gold = 2,
		Weapon = 3,
		Material = 4,
		GodGeneral = 5,
		Fashion = 6,
	};

	public DiamondGrowGiftBagModel diamondGrowGiftBag
	{
		get { return m_diamondGrowGiftBag; }
	}

	void InitDiamondGrowGiftBag()
	{
		m_diamondGrowGiftBag.InitData();
	}

	public CornucopiaGiftBagModel cornucopiaGiftBag
	{
		get { return m_cornucopiaGiftBag; }
	}

	void InitCornucopiaGiftBag()
	{
	}

	public Daily6GiftBagModel daily6GiftBag
	{
		get { return m_daily6GiftBag; }
	}
	
	/// <summary>
	/// Turns the daily-6 bag off, so HaveGiftBag skips it unless the flag is set again later.
	/// </summary>
	void InitDaily6GiftBag()
	{
		this.bNeedDaily6GiftBag = false;
	}

	#region 自动付费
	string selectPayType = string.Empty;

	/// <summary>
	/// payTypeIdx indexes PayTypes directly, so it must be below COUNT. The choice also overwrites
	/// the pending payment's pay type, so AfterSelectPayType pays with it.
	/// </summary>
	public void SelectPayType(int payTypeIdx)
	{
		this.selectPayType = this.PayTypes[payTypeIdx];
		this.myPayParams.payType = this.selectPayType;
	}

	void InitPayType()
	{
		string key = UserDataDef.UserProName[60];
		if (PlayerPrefsX.hasKey(key))
		{
			this.curPayType = PlayerPrefsX.GetString(key, string.Empty);
		}
	}

	void SavePayType()
	{
		string key = UserDataDef.UserProName[60];
		PlayerPrefsX.SetString(key, this.curPayType);
		GlobalFunc.SaveData();
	}

	/// <summary>
	/// An empty curPayType means no pay type has been chosen yet.
	/// </summary>
	public bool bNeedShowPayTypeSelect()
	{
		bool flag = false;
		// 当前的支付方式为空的时候，提示一次支付方式
		flag = string.IsNullOrEmpty(this.curPayType);
		return flag;
	}

	// 三方支付优惠条件判断
	// 当前已有支付方式的话，可以显示优惠
	public bool bNeedShowPreferential()
	{
		bool flag = false;
		flag = !string.IsNullOrEmpty(this.curPayType);
		return flag;
	}

	/// <summary>
	/// Pays with the stored pending parameters; it runs directly or as the pay type dialog's
	/// callback.
	/// </summary>
	void AfterSelectPayType()
	{
		this.Pay(this.myPayParams.goodsId, this.myPayParams.goodsName, this.myPayParams.price, this.myPayParams.num, this.myPayParams.payType, this.myPayParams.cmIap, this.myPayParams.ctIap, this.myPayParams.cuIap, this.myPayParams.cmmIap, this.myPayParams.middleIap, this.myPayParams.channelBilling);
	}
	
	/// <summary>
	/// The payType argument is ignored, and curPayType is stored instead. When no pay type is saved
	/// yet, the dialog opens and payment waits for its callback. There is only one pending
	/// parameter set, so a second call before the choice overwrites the first.
	/// </summary>
	public void PayThirdParty(string goodsId, string goodsName, float price, int num, string payType, string cmIap, string ctIap, string cuIap, string cmmIap, string middleIap, string channelBilling = null)
	{
		this.myPayParams.goodsId = goodsId;
		this.myPayParams.goodsName = goodsName;
		this.myPayParams.price = price;
		this.myPayParams.num = num;
		this.myPayParams.payType = this.curPayType;
		this.myPayParams.cmIap = cmIap;
		this.myPayParams.ctIap = ctIap;
		this.myPayParams.cuIap = cuIap;
		this.myPayParams.cmmIap = cmmIap;
		this.myPayParams.middleIap = middleIap;
		this.myPayParams.channelBilling = channelBilling;
		if(this.bNeedShowPayTypeSelect())
		{
			UITipManager.instance.ShowPayTypeSelect(new UITipManager.DelOnClick(AfterSelectPayType));
			return;
		}
		this.AfterSelectPayType();
	}

	/// <summary>
	/// Holds one pending third-party payment between PayThirdParty and AfterSelectPayType.
	/// </summary>
	class PayParams
	{
		public float price = 0;
		public int num = 0;

		public string goodsId = string.Empty;
		public string goodsName = string.Empty;
		public string payType = string.Empty;
		public string cmIap = string.Empty;
		public string ctIap = string.Empty;
		public string cuIap = string.Empty;
		public string cmmIap = string.Empty;
		public string middleIap = string.Empty;
		public string channelBilling = string.Empty;
	}

	PayParams myPayParams = new PayParams();
	#endregion

	#region 首充优惠

	FirstChargeGiftManager m_firstChargeManager = new FirstChargeGiftManager();
	public FirstChargeGiftManager firstChargeManager
	{
		get{ return m_firstChargeManager; }
	}

	#endregion


	#region 成长计划

	DiamondCardManager m_diamondCardManager = new DiamondCardManager();
	public DiamondCardManager diamondCardManager
	{
		get{ return m_diamondCardManager; }
	}

	#endregion

	/// <summary>
	/// Receives the id of the item whose purchase succeeded or failed.
	/// </summary>
	public delegate void ShopDelegate(int id);

	
}
