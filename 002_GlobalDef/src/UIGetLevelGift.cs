/*
 * Runs the level gift bag window. When it is enabled, it registers itself in
 * GiftBagDataManager.UILevelGift and builds the reward cells. If the bag is not bought, it also
 * shows the purchase area, with prices picked by shop kind. A buy click sends the payment to a
 * ShopManager path chosen by shop kind and stores the price in vipExp; under PayDebug it calls
 * GiftBagDataManager.LevelBagBuySuccess instead. BuySuccess shows the success window, adds vipExp
 * as VIP experience and switches the UI to the bought layout. Callbacks then chain the
 * first-charge rewards and the VIP success display.
 */
using UnityEngine;
using System.Collections.Generic;
using SimpleJson;

public class UIGetLevelGift : MonoBehaviour
{
		public GameObject ItemCell;
		public UIGrid grid;
		public UILabel LabelLevel;
		public UISprite ScrollBack;
		public GameObject ScrollBought;
		public GameObject ScrollBuy;
		public GameObject BuyArea;
		public GameObject RestoreBtn;
		public GameObject CancelBtn;
		[SerializeField] private UILabel shotMsgPrice;
		[SerializeField] private UILabel thirdpartyPrice;
		[SerializeField] private GameObject sign;
		[SerializeField] private UILabel signNum;
		[SerializeField] private GameObject buyOneObj;
		[SerializeField] private GameObject buyTowObj;
		[SerializeField] private UILabel price;

		/// <summary>
		/// Cell objects are instantiated once, on the first UpdateUI, and only refreshed by later
		/// calls.
		/// </summary>
		List<GameObject> Cells = new List<GameObject> ();
		/// <summary>
		/// Price for short-message payment, used for the China Mobile and SMALL_2 shop kinds.
		/// </summary>
		private const float PRICE_SHORTMSG = 10;
		private const float PRICE_THIRDPARTY = 8;
		/// <summary>
		/// Third-party price used when bUseIphoneKind is set. Both payCheck analytics events report
		/// this value whatever price was charged.
		/// </summary>
		private const float PRICE_THIRDPARTY_IOS = 12;
		/// <summary>
		/// Holds the price of the last payment started here and is added as VIP experience in
		/// BuySuccess. The PayDebug branches leave it unchanged, so it keeps its earlier value,
		/// which starts at 10.
		/// </summary>
		public float vipExp = 10;

		void Start ()
		{
		}

		void Update ()
		{
		}

		void OnEnable ()
		{
				GiftBagDataManager.UILevelGift = this;
				UpdateUI ();

				// The "open" analytics event is sent only while the bag is still unbought.
				if (!GiftBagDataManager.instance.HasBoughtLevelGift ()) {
						JsonObject jsonObj = new JsonObject ();
						jsonObj.Add ("gift_name", "等级礼包");
						jsonObj.Add ("gift_price", PRICE_THIRDPARTY_IOS.ToString ());
						jsonObj.Add ("gift_action", "open");
						AndroidScript.instance.LogEvent ("payCheck", jsonObj.ToString ());
				}
		}

		void OnDisable ()
		{
				if (MainMenuManager.instance) {
						// Skipped when no main menu exists. Otherwise it sets new-message flag 29
						// to whether a level gift can still be claimed.
						MainMenuManager.instance.setNewMsg (29, GiftBagDataManager.instance.CanGetLevelGift ());
				}
		}

		public void UpdateUI ()
		{
				bool bought = GiftBagDataManager.instance.HasBoughtLevelGift ();
				// This must run before the cells get their scroll view, because it reparents the
				// grid under the scroll view for the current state.
				UIScrollView scroll = ResizeScrollView (bought);

				UILevelGiftCell getLevel = null;
				LabelLevel.text = string.Format ("(Lv.{0})", UserData.instance.level);
				//add items
				int[] Ids = StaticLevel_gift.Instance ().allID;
				int ShowItemCount = Ids.Length;
				// The first call creates one cell per id in StaticLevel_gift, and later calls only
				// refresh those cells. This assumes the id list does not change while the window
				// exists.
				if (Cells.Count > 0) {
						//update cell
						foreach (GameObject cell in Cells) {
								UILevelGiftCell levelCell = cell.GetComponent<UILevelGiftCell> ();
								levelCell.UpdateButton ();
								levelCell.SetScrollView (scroll);		//必须在updateButton之后，否则不知道状态
								// Keeps the first claimable cell in grid order.
								if (levelCell.canGet && getLevel == null) {
										getLevel = levelCell;
								}
						}

				} else {
						//create
						for (int i = 0; i < ShowItemCount; i++) {
								GameObject obj = (GameObject)UnityEngine.GameObject.Instantiate (this.ItemCell, Vector3.zero, Quaternion.identity);
								grid.AddChild (obj.transform);
								obj.transform.localScale = Vector3.one;
								SafeGameObject.SetActiveSafe (obj, true);

								UILevelGiftCell levelCell = obj.GetComponent<UILevelGiftCell> ();
								levelCell.UpdateUI (Ids [i]);
								Cells.Add (obj);
								levelCell.SetScrollView (scroll);
								if (levelCell.canGet && getLevel == null) {
										getLevel = levelCell;
								}
						}
				}
		
				// Scrolls the first claimable cell into view, if there is one.
				if (getLevel) {
						getLevel.MakeSureInView ();
				}

				// This key is set to 1 the first time the window updates and is never overwritten
				// here.
				string key = UserDataDef.UserProName [49] + GlobalData.PAY_ID_LEVEL_GIFT_BAG;
				if (!PlayerPrefsX.hasKey (key)) {
						PlayerPrefsX.SetInt (key, 1);
				}

				if (!bought) {
						int shopType = ShopManager.instance.GetShopKind ();

						// Shop kind 2 shows the two-option buy layout, and every other kind shows
						// the single-option one.
						bool bTows = shopType == 2;
						SafeGameObject.SetActiveSafe (buyOneObj, !bTows);
						SafeGameObject.SetActiveSafe (buyTowObj, bTows);

						if (shotMsgPrice) {
								shotMsgPrice.text = TextDataManager.GetPriceText (GlobalData.SHOP_ITEM_CHANNELBILLING_LEVEL_GIFT, PRICE_SHORTMSG, "UI_TEXT_RMB_BUY3");
						}

						if (thirdpartyPrice) {
								thirdpartyPrice.text = TextDataManager.GetPriceText (GlobalData.SHOP_ITEM_CHANNELBILLING_LEVEL_GIFT, PRICE_THIRDPARTY, "UI_TEXT_RMB_BUY4");
						}

						if (price) {
								// China Mobile shows the short-message price. SMALL_1 shows the
								// iOS or the third-party price depending on bUseIphoneKind.
								// SMALL_2 and other kinds leave the label text as it was.
								switch (shopType) {
								case (int)GlobalDef.ShopIndex.MY_CHINA_MOBILE:
										price.text = TextDataManager.GetPriceText (GlobalData.SHOP_ITEM_CHANNELBILLING_LEVEL_GIFT, PRICE_SHORTMSG, "SHOP_LEVEL_GIFT_PRICE");
										break;
								case (int)GlobalDef.ShopIndex.MY_TALRALIA_SMALL_1:
										if (ShopManager.instance.bUseIphoneKind)
												price.text = TextDataManager.GetPriceText (GlobalData.SHOP_ITEM_CHANNELBILLING_LEVEL_GIFT, PRICE_THIRDPARTY_IOS, "SHOP_LEVEL_GIFT_PRICE");
										else
												price.text = TextDataManager.GetPriceText (GlobalData.SHOP_ITEM_CHANNELBILLING_LEVEL_GIFT, PRICE_THIRDPARTY, "SHOP_LEVEL_GIFT_PRICE");
										break;
								case (int)GlobalDef.ShopIndex.MY_TALRALIA_SMALL_2:
										break;
								}
						}

						// In the unbought state Cancel is shown and Restore is hidden. The bought
						// state does not touch either button.
						ShowRestoreBtn (false);
				}

		}

		void ShowRestoreBtn (bool bShown)
		{
				if (CancelBtn) {
						SafeGameObject.SetActiveSafe (CancelBtn, !bShown);
				}
				if (RestoreBtn) {
						SafeGameObject.SetActiveSafe (RestoreBtn, bShown);
				}
		}

		/// <summary>
		/// Toggles the two scroll views and moves the grid under the visible one. For example,
		/// bought sets the background height to 510 and unbought sets it to 448.
		/// </summary>
		UIScrollView ResizeScrollView (bool bought)
		{
				UIScrollView scroll = null;
				SafeGameObject.SetActiveSafe (ScrollBought, bought);
				SafeGameObject.SetActiveSafe (ScrollBuy, !bought);
				SafeGameObject.SetActiveSafe (BuyArea, !bought);
				if (bought) {
						ScrollBack.height = 430 + 80;
						grid.transform.parent = ScrollBought.transform;
						scroll = ScrollBought.GetComponent<UIScrollView> ();
				} else {
						ScrollBack.height = 368 + 80;
						grid.transform.parent = ScrollBuy.transform;
						scroll = ScrollBuy.GetComponent<UIScrollView> ();
				}
				return scroll;
		}

		public void OnClickBuy ()
		{
				if (!ShopManager.instance.PayDebug) {
				
						int shopKind = ShopManager.instance.GetShopKind ();
				
						// Each case starts a payment through ShopManager and records the charged
						// price in vipExp; a shop kind with no case does nothing.
						switch (shopKind) {
						case (int)GlobalDef.ShopIndex.MY_CHINA_MOBILE:
							{
				
								string channel = GlobalData.SHOP_ITEM_CHANNELBILLING_LEVEL_GIFT;
								string payType = ShopManager.instance.PayTypes [(int)GlobalDef.PayChannels.PAY_CHANNEL_SHORTMESSAGE];
				
								ShopManager.instance.Pay (GlobalData.PAY_ID_LEVEL_GIFT_BAG.ToString (), "成长礼包", PRICE_SHORTMSG, 1, payType, "6", "TOOL6", "006", "006", channel);
								vipExp = PRICE_SHORTMSG;
							}
								break;
						case (int)GlobalDef.ShopIndex.MY_TALRALIA_SMALL_1:
							{
								string userPayWays = ShopManager.instance.UserPayWays;
								if (ShopManager.instance.bUseIphoneKind) {
										ShopManager.instance.PayThirdParty (GlobalData.PAY_ID_LEVEL_GIFT_BAG.ToString (), "成长礼包", PRICE_THIRDPARTY_IOS, 1, userPayWays, "6", "TOOL6", "006", "006", GlobalData.SHOP_ITEM_CHANNELBILLING_LEVEL_GIFT);
										vipExp = PRICE_THIRDPARTY_IOS;							
								} else {
										ShopManager.instance.PayThirdParty (GlobalData.PAY_ID_LEVEL_GIFT_BAG.ToString (), "成长礼包", PRICE_THIRDPARTY, 1, userPayWays, "6", "TOOL6", "006", "006", GlobalData.SHOP_ITEM_CHANNELBILLING_LEVEL_GIFT);
										vipExp = PRICE_THIRDPARTY;							
				
								}
				
								// Only the SMALL_1 path logs the "buy" event.
								JsonObject jsonObj = new JsonObject ();
								jsonObj.Add ("gift_name", "等级礼包");
								jsonObj.Add ("gift_price", PRICE_THIRDPARTY_IOS.ToString ());
								jsonObj.Add ("gift_action", "buy");
								jsonObj.Add ("gift_from", "mainmenu");
								AndroidScript.instance.LogEvent ("payCheck", jsonObj.ToString ());
							}
								break;
						case (int)GlobalDef.ShopIndex.MY_TALRALIA_SMALL_2:
							{
								string payType = ShopManager.instance.PayTypes [(int)GlobalDef.PayChannels.PAY_CHANNEL_SHORTMESSAGE];
								ShopManager.instance.Pay (GlobalData.PAY_ID_LEVEL_GIFT_BAG.ToString (), "成长礼包", PRICE_SHORTMSG, 1, payType, "6", "TOOL6", "006", "006", GlobalData.SHOP_ITEM_CHANNELBILLING_LEVEL_GIFT);
								vipExp = PRICE_SHORTMSG;
							}
								break;
						}
				} else {
						GiftBagDataManager.LevelBagBuySuccess ();
				}
		}

		/// <summary>
		/// Always pays through the third party at the non-iOS price, whatever the shop kind.
		/// </summary>
		public void OnClickBuyThirdparty ()
		{
				if (!ShopManager.instance.PayDebug) {
						string userPayWays = ShopManager.instance.UserPayWays;
						ShopManager.instance.PayThirdParty (GlobalData.PAY_ID_LEVEL_GIFT_BAG.ToString (), "成长礼包", PRICE_THIRDPARTY, 1, userPayWays, "6", "TOOL6", "006", "006", GlobalData.SHOP_ITEM_CHANNELBILLING_LEVEL_GIFT);
						vipExp = PRICE_THIRDPARTY;
				} else {
						GiftBagDataManager.LevelBagBuySuccess ();
				}
		}

		public void BuySuccess ()
		{
				List<SuccessItem> showList = new List<SuccessItem> ();

				UIShowSuccessWindow.instance.showGiftTips = true;
				SuccessItem item = new SuccessItem ("main_city_34", TextDataManager.GetText ("SHOP_LEVEL_GIFT_NAME"), 0, SuccessItem.AtlasType.MainCity);
				showList.Add (item);
			
				// AfterShowSuccessDelay runs as the window's callback. The VIP and UI updates
				// below run right away and do not wait for it.
				UIShowSuccessWindow.instance.Show (this.transform.parent.gameObject, showList.ToArray (), AfterShowSuccessDelay);

				UserData.instance.addVipExp ((int)vipExp);
				// Re-running UpdateUI now that the bag is bought switches to the bought scroll
				// layout and hides the buy area.
				UpdateUI ();

				GiftBagDataManager.instance.haveLevelGift = true;
				MainMenuManager.instance.hideLevelGiftEffect ();
		}

		void AfterShowSuccessDelay ()
		{
				if (FirstChargeGiftManager.instance.bFirstCharge) {
						ShopItem.GiveFirstChargeAward ();
						// An Invoke with zero delay opens the second success window on a later
						// frame rather than inside the first window's callback.
						Invoke ("AfterShowSuccess", 0.0f);
				} else {

						updateVIP ();
				}

		}

		void AfterShowSuccess ()
		{
				UIShowSuccessWindow.instance.Show (this.transform.parent.gameObject, ShopItem.GetFirstChargeGiftItems (), updateVIPDelay);
		}

		void updateVIPDelay ()
		{
				// Uses the same deferral, so the VIP success display starts outside the window
				// callback.
				Invoke ("updateVIP", 0.0f);
		}

		void updateVIP ()
		{
				VipDataManager.instance.showBuyVipSuccess ();
		}
}
