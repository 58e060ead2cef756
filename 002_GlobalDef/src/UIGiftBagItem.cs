/*
 * Draws one shop entry for a gift bag in one of four modes: a regular shop item, a diamond-grow
 * bag, a cornucopia or a daily6 bag. Each setup method stores its mode in m_giftItemType and binds
 * the buy button to OnClick, which calls the buy method for that mode. A regular item takes its
 * short-message or third-party price from the shop index. Time-limited items run a countdown every
 * second and remove themselves when time runs out, and each of the three special modes cancels
 * that countdown. Description lines are spread over LabelDescList, and "name*count" or
 * "nameXcount" text is tinted.
 */
using UnityEngine;
using System.Collections.Generic;
using SimpleJson;

public class UIGiftBagItem : UIBaseItem
{
		public UILabel LabelName;
		public UISprite ImgBag;
		public UITexture textureBag;
		public UILabel LabelDesc;
		public UIGrid descGrid;
		public UILabel LabelCost;
		public GameObject ButtonBuy;
		public UILabel timeLimit;
		/// <summary>
		/// Also acts as the fallback in OnClick, so any unknown value buys as a regular item.
		/// </summary>
		private GIFT_ITEM_TYPE m_giftItemType = GIFT_ITEM_TYPE.NORMAL;

		private enum GIFT_ITEM_TYPE
		{
				NORMAL,
				DIAMOND_GROW,
				CORNUCOPIA,
				DAILY6
		}

		public GameObject diamondObj;
		public UILabel diamondPrice;

		/// <summary>
		/// Equals item.timeEnd divided by 1000 and is compared directly with
		/// GlobalFunc.getNowTimestamp().
		/// </summary>
		private long timeEnd;
		private long startTime;
		private bool bTimeLimit = false;

		public List<UILabel> LabelDescList = new List<UILabel> ();

		/// <summary>
		/// True only for the China Mobile shop with a nonzero item.cost. It picks both the
		/// displayed price field and the CostType used by Buy.
		/// </summary>
		private bool bIsShotMsg = true;
		/// <summary>
		/// NGUI color tag; GetStrWithColor closes it with "[-]".
		/// </summary>
		private string ITEM_COLOR = "[FCBE12]";
		private char[] splitChars = new char[] { '*', 'X' };

		[SerializeField] private UILabel cornucopiaTip;

		/// <summary>
		/// Resets the mode to NORMAL, so a reused cell that showed a special bag goes back to
		/// regular buying.
		/// </summary>
		public override bool UpdateUI (int id, int index)
		{
				m_giftItemType = GIFT_ITEM_TYPE.NORMAL;

				if (diamondObj) {
						SafeGameObject.SetActiveSafe (diamondObj, false);
				}
		
				// Plain assignment replaces any earlier handler, so repeated setup calls never
				// stack clicks.
				UIEventListener.Get (ButtonBuy).onClick = OnClick;
		
				itemId = id;
				ShopItem item = ShopManager.instance.GetItem (id);
				SafeGameObject.SetActiveSafe (ImgBag.gameObject, true);
				ImgBag.name = item.icon;
				if (textureBag) {
						SafeGameObject.SetActiveSafe (textureBag.gameObject, false);
				}
				ImgBag.spriteName = item.icon;
				LabelName.text = item.GetName ();

				SetDesc2 (item.GetDesc ());

				GlobalDef.ShopIndex shopIndex = ShopManager.instance.GetCurShopIndex ();
				// For example, the China Mobile shop with cost 6 shows 6. Any other shop, or a
				// cost of 0, shows costThirdparty.
				bIsShotMsg = shopIndex == GlobalDef.ShopIndex.MY_CHINA_MOBILE && item.cost != 0;

				float price = bIsShotMsg ? (float)item.cost : (float)item.costThirdparty;
				SafeGameObject.SetActiveSafe (LabelCost.gameObject, true);
				// The CT channel uses a different price text key.
				if (ChannelMgr.GetInstance ().IsCT ()) {
						LabelCost.text = TextDataManager.GetPriceText (item.iap, price, "UI_TEXT_RMB_BUY");
				} else {
						LabelCost.text = TextDataManager.GetPriceText (item.iap, price, "UI_TEXT_RMB");
				}
		
		
				UpdateMark (item.markType, item.markTxt);
		
				bTimeLimit = item.bTimeLimit;
				// Cancelled before it may be restarted, so a reused cell never runs two
				// countdowns.
				CancelInvoke ("UpdateTimeLimit");
				if (timeLimit) {
						SafeGameObject.SetActiveSafe (timeLimit.gameObject, bTimeLimit);
						if (bTimeLimit) {
								timeEnd = (long)item.timeEnd / 1000;
								UpdateTimeLimit ();
								startTime = GlobalFunc.getNowTimestamp ();
								// Ticks immediately and then once per second.
								InvokeRepeating ("UpdateTimeLimit", 0.0f, 1f);
						}
				}
				return true;
		}

		/// <summary>
		/// Formats the remaining seconds as hours:mm:ss, with hours not padded; for example, 3725
		/// gives "1:02:05". At zero or below it removes the item from GiftBagDataManager, refreshes
		/// the main menu gift icon and stops repeating.
		/// </summary>
		void UpdateTimeLimit ()
		{
				if (timeLimit && bTimeLimit) {
						startTime = GlobalFunc.getNowTimestamp ();
						long lastTime = timeEnd - startTime;
						if (lastTime > 0) {
								long time = lastTime / 3600;
								lastTime = lastTime % 3600;
								long minute = lastTime / 60;
								lastTime = lastTime % 60;
								long second = lastTime;
								string data = string.Format ("{0}:{1:D2}:{2:D2}", time, minute, second);
								timeLimit.text = data;
						} else {
								GiftBagDataManager.instance.Remove (itemId);
								MainMenuManager.instance.refreshGiftIcon ();
								CancelInvoke ("UpdateTimeLimit");
						}
				}
		}

		/// <summary>
		/// The mode set by the last setup call decides which purchase flow runs.
		/// </summary>
		public void OnClick (GameObject go)
		{
				switch (m_giftItemType) {
				case GIFT_ITEM_TYPE.NORMAL:
						Buy ();
						break;
				case GIFT_ITEM_TYPE.DIAMOND_GROW:
						BuyDiamondGrow ();
						break;
				case GIFT_ITEM_TYPE.CORNUCOPIA:
						BuyCornucopia ();
						break;
				case GIFT_ITEM_TYPE.DAILY6:
						BuyDaily6 ();
						break;
				default:
						Buy ();
						break;
				}
		}
	
		void Buy ()
		{
				Debug.Log ("wwww event onclick buy");
				if (bIsShotMsg) {
						ShopManager.instance.Buy (itemId, CostType.Money);
				} else {
						ShopManager.instance.Buy (itemId, CostType.Thirdparty);
				}

				//支付下载页点击“购买”打点请求
				ShopItem item = ShopManager.instance.GetItem (itemId);		
				// This analytics event always reports costThirdparty as the price, even for
				// short-message purchases.
				JsonObject jsonObj = new JsonObject ();
				jsonObj.Add ("gift_name", item.name);
				jsonObj.Add ("gift_price", item.costThirdparty.ToString ());
				jsonObj.Add ("gift_action", "buy");
				jsonObj.Add ("gift_from", "shop");
				AndroidScript.instance.LogEvent ("payCheck", jsonObj.ToString ());													
		}

		/// <summary>
		/// Fills labels from the top: line i goes to label i. Labels past the last line are hidden,
		/// and lines past the last label are dropped.
		/// </summary>
		void SetDesc (string desc)
		{
				if (desc != null) {
						desc = desc.Trim ();
						string[] strs = desc.Split ('\n');

						for (int i = 0; i < LabelDescList.Count; i++) {
								UILabel label = LabelDescList [i];
								if (i < strs.Length) {
										SafeGameObject.SetActiveSafe (label.gameObject, true);
										string str = strs [i];
										label.text = GetStrWithColor (str);
								} else {
										SafeGameObject.SetActiveSafe (label.gameObject, false);
								}
					
						}
				if (descGrid) {
				descGrid.Reposition ();
				}
				}
		}

		private void SetDesc2 (string desc)
		{
				if (desc != null) {
						desc = desc.Trim ();
						string[] strs = desc.Split ('\n');
			
						int offset = LabelDescList.Count - strs.Length;
						for (int i = 0; i < LabelDescList.Count; i++) {
								UILabel label = LabelDescList [i];
								if (i >= offset) {
										SafeGameObject.SetActiveSafe (label.gameObject, true);
										string str = strs [i - offset];
										label.text = GetStrWithColor (str);
								} else {
										SafeGameObject.SetActiveSafe (label.gameObject, false);
								}
					
						}
				}
		
				if (cornucopiaTip) {
						SafeGameObject.SetActiveSafe (cornucopiaTip.gameObject, false);
				}
		}

		/// <summary>
		/// Splits on '*' or 'X'. For example, "Gold*100" becomes "[FCBE12]Gold[-]X100". Text with
		/// no separator, or with more than one, is returned unchanged.
		/// </summary>
		private string GetStrWithColor (string oneStr)
		{
				string[] strs = oneStr.Split (splitChars);
				if (strs.Length == 2) {
						string str1 = ITEM_COLOR + strs [0] + "[-]" + "X" + strs [1];
						return str1;
				}
				return oneStr;
		}

		#region diamond grow giftbag

		/// <summary>
		/// Shows the bag texture, only the last description label, and a diamond price in place of
		/// the money cost. If GetCurData returns null, the image, name and labels keep their
		/// previous state, but the cost label is still hidden and the diamond object shown.
		/// </summary>
		override public void UpdateDiamondGrowUI ()
		{
				m_giftItemType = GIFT_ITEM_TYPE.DIAMOND_GROW;

				DiamondGrowGiftBagModel model = ShopManager.instance.diamondGrowGiftBag;
				DiamondGrowGiftBagItem item = model.GetCurData ();
				if (item != null) {
						UIEventListener.Get (ButtonBuy).onClick = OnClick;
						SafeGameObject.SetActiveSafe (ImgBag.gameObject, false);
						if (textureBag) {
								SafeGameObject.SetActiveSafe (textureBag.gameObject, true);
								Texture tex = PrefabManager.Instance ().GetTexture ("Png/UIBigImg", "shop_43_6");
								textureBag.mainTexture = tex;
						}
						LabelName.text = TextDataManager.GetText ("SHOP_DIAMOND_GROW_GIFT_BAG_NAME");
			
						for (int i = 0; i < LabelDescList.Count - 1; i++) {
								UILabel label = LabelDescList [i];
								SafeGameObject.SetActiveSafe (label.gameObject, false);
						}
						if (cornucopiaTip) {
								SafeGameObject.SetActiveSafe (cornucopiaTip.gameObject, false);
						}
						UILabel descLabel = LabelDescList [LabelDescList.Count - 1];
						SafeGameObject.SetActiveSafe (descLabel.gameObject, true);
						string oneStr = string.Format (TextDataManager.GetText ("SHOP_DIAMOND_GROW_GIFT_BAG_DESC"), item.ItemCount);
						descLabel.text = GetStrWithColor (oneStr);
				}
		
				if (Mark != null)
						SafeGameObject.SetActiveSafe (Mark.gameObject, false);
		
				SafeGameObject.SetActiveSafe (LabelCost.gameObject, false);
		
				if (diamondObj) {
						SafeGameObject.SetActiveSafe (diamondObj, true);
				}
		
				if (diamondPrice && item != null) {
						diamondPrice.text = item.Price.ToString ();					
				}
		
				bTimeLimit = false;
				CancelInvoke ("UpdateTimeLimit");
				if (timeLimit) {
						SafeGameObject.SetActiveSafe (timeLimit.gameObject, bTimeLimit);
				}
		}
	
		/// <summary>
		/// Does nothing when there is no current data. Otherwise it asks for confirmation first
		/// when ShopManager.bNeedConfirmByPayDiamond is set.
		/// </summary>
		void BuyDiamondGrow ()
		{
				DiamondGrowGiftBagModel model = ShopManager.instance.diamondGrowGiftBag;
				DiamondGrowGiftBagItem item = model.GetCurData ();
				if (item != null) {
						if (ShopManager.bNeedConfirmByPayDiamond) {
								string tip = string.Format (TextDataManager.GetText ("Tip_PayByDiamond"), item.Price);
								UITipManager.instance.ShowAreYouSure (null, tip, OnBuyDiamondGrowConfirmDelay);
						} else {
								OnBuyDiamondGrowConfirm ();
						}
				}
		}

		void OnBuyDiamondGrowConfirmDelay ()
		{
				// Zero-delay Invoke runs the purchase on a later frame, outside the confirm
				// dialog's callback.
				Invoke ("OnBuyDiamondGrowConfirm", 0);
		}
		
		void OnBuyDiamondGrowConfirm ()
		{
				DiamondGrowGiftBagModel model = ShopManager.instance.diamondGrowGiftBag;
				// Rereads the current data when the purchase is confirmed rather than reusing the
				// value shown in the prompt.
				DiamondGrowGiftBagItem item = model.GetCurData ();
				if (item != null) {
						model.Buy ();
				}
		
				// The gift icon is refreshed even when no purchase happened.
				MainMenuManager.instance.refreshGiftIcon ();
		}
	
		#endregion
	
		#region cornucopia unit

		/// <summary>
		/// Hides every description label and shows the cornucopia tip instead. The diamond price is
		/// PRICE truncated to an int.
		/// </summary>
		override public void UpdateCornucopiaUI ()
		{
				m_giftItemType = GIFT_ITEM_TYPE.CORNUCOPIA;
				CornucopiaGiftBagModel model = CornucopiaGiftBagModel.instance;
		{
						UIEventListener.Get (ButtonBuy).onClick = OnClick;
						SafeGameObject.SetActiveSafe (ImgBag.gameObject, false);
						if (textureBag) {
								SafeGameObject.SetActiveSafe (textureBag.gameObject, true);
								Texture tex = PrefabManager.Instance ().GetTexture ("Png/UIBigImg", "shop_43_7");    
								textureBag.mainTexture = tex;
						}
						LabelName.text = TextDataManager.GetText ("SHOP_CORNUCOPIA_NAME");
			
						for (int i = 0; i < LabelDescList.Count; i++) {
								UILabel label = LabelDescList [i];
								SafeGameObject.SetActiveSafe (label.gameObject, false);
						}
			
						if (Mark != null)
								SafeGameObject.SetActiveSafe (Mark.gameObject, false);
			
						if (cornucopiaTip) {
								cornucopiaTip.text = TextDataManager.GetText ("UI_SHOP_CORNUCOPIA_DESC");
								SafeGameObject.SetActiveSafe (cornucopiaTip.gameObject, true);
						}
			
						SafeGameObject.SetActiveSafe (LabelCost.gameObject, false);
			
						if (diamondObj) {
								SafeGameObject.SetActiveSafe (diamondObj, true);
						}
			
						if (diamondPrice) {
								int cost = (int)(CornucopiaGiftBagModel.instance.PRICE);
								diamondPrice.text = cost.ToString ();
						}
			
						bTimeLimit = false;
						CancelInvoke ("UpdateTimeLimit");
						if (timeLimit) {
								SafeGameObject.SetActiveSafe (timeLimit.gameObject, bTimeLimit);
						}
				} 
		}

		/// <summary>
		/// Asks for confirmation first only when ShopManager.bNeedConfirmByPayDiamond is set.
		/// </summary>
		void BuyCornucopia ()
		{
				if (ShopManager.bNeedConfirmByPayDiamond) {
						CornucopiaGiftBagModel model = CornucopiaGiftBagModel.instance;
						string tip = string.Format (TextDataManager.GetText ("Tip_PayByDiamond"), CornucopiaGiftBagModel.instance.PRICE);
						UITipManager.instance.ShowAreYouSure (null, tip, OnBuyCornucopiaConfirmDelay);
				} else {
						OnBuyCornucopiaConfirm ();
				}
		}

		void OnBuyCornucopiaConfirmDelay ()
		{
				Invoke ("OnBuyCornucopiaConfirm", 0);
		}
		
		void OnBuyCornucopiaConfirm ()
		{
				CornucopiaGiftBagModel.instance.Buy ();
		}

		#endregion

		#region daily6

		/// <summary>
		/// Needs at least three description labels: all but the last three are hidden, and the last
		/// three get diamonds, gold and material. For example, with 5 labels, 0 and 1 are hidden
		/// and 2 to 4 are filled. The price is a money price with the CT-specific text key.
		/// </summary>
		public override void UpdateDaily6UI ()
		{
				m_giftItemType = GIFT_ITEM_TYPE.DAILY6;
				Daily6GiftBagModel model = Daily6GiftBagModel.instance;
				{
						UIEventListener.Get (ButtonBuy).onClick = OnClick;
						SafeGameObject.SetActiveSafe (ImgBag.gameObject, true);
						ImgBag.spriteName = "LB_03";
						if (textureBag) {
								SafeGameObject.SetActiveSafe (textureBag.gameObject, false);
						}
						LabelName.text = TextDataManager.GetText ("SHOP_DAILY6_NAME");
			
						int cost = (int)(model.PRICE);
						SafeGameObject.SetActiveSafe (diamondObj, false);
						SafeGameObject.SetActiveSafe (LabelCost.gameObject, true);
						if (ChannelMgr.GetInstance ().IsCT ()) {
								LabelCost.text = TextDataManager.GetPriceText (GlobalData.SHOP_ITEM_CHANNELBILLING_DAILY6_GIFT, cost, "UI_TEXT_RMB_BUY");
						} else {
								LabelCost.text = TextDataManager.GetPriceText (GlobalData.SHOP_ITEM_CHANNELBILLING_DAILY6_GIFT, cost, "UI_TEXT_RMB");
						}

						int i = 0;
						for (; i < LabelDescList.Count - 3; i++) {
								UILabel label = LabelDescList [i];
								SafeGameObject.SetActiveSafe (label.gameObject, false);
						}
						UILabel lb = LabelDescList [i++];
						SafeGameObject.SetActiveSafe (lb.gameObject, true);
						string str = string.Format (TextDataManager.GetText ("UI_TEXT_PVP_SHOP_ITEM_NAME_DIAMOND"), Daily6GiftBagModel.instance.awardDiamond);
						lb.text = GetStrWithColor (str);

						lb = LabelDescList [i++];
						SafeGameObject.SetActiveSafe (lb.gameObject, true);
						str = string.Format (TextDataManager.GetText ("UI_TEXT_PVP_SHOP_ITEM_NAME_GOLD"), Daily6GiftBagModel.instance.awardGold);
						lb.text = GetStrWithColor (str);

						lb = LabelDescList [i++];
						SafeGameObject.SetActiveSafe (lb.gameObject, true);
						// The "*2" suffix lets GetStrWithColor tint the material name and render
						// it as "X2".
						str = TextDataManager.GetText ("UI_TEXT_MATERIAL_L4") + "*2";
						lb.text = GetStrWithColor (str);
			
						if (Mark != null)
								SafeGameObject.SetActiveSafe (Mark.gameObject, false);
			
						bTimeLimit = false;
						CancelInvoke ("UpdateTimeLimit");
						if (timeLimit) {
								SafeGameObject.SetActiveSafe (timeLimit.gameObject, bTimeLimit);
						}
			
						if (cornucopiaTip) {
								SafeGameObject.SetActiveSafe (cornucopiaTip.gameObject, false);
						}

				}
		}

		/// <summary>
		/// The title is always taken from the CN text and the price is truncated to an int. Under
		/// PayDebug it skips payment and calls BuySuccess directly.
		/// </summary>
		void BuyDaily6 ()
		{
				string title = TextDataManager.GetText ("SHOP_DAILY6_NAME", TextDataManager.LANGUAGE.CN);
				var cost = Daily6GiftBagModel.instance.PRICE;
				if (!ShopManager.instance.PayDebug) {
						string userPayWays = ShopManager.instance.UserPayWays;
						ShopManager.instance.PayThirdParty (GlobalData.PAY_ID_DAILY6_GIFT_BAG.ToString (), title, (int)cost, 1, userPayWays, "0", "0", "0", "0", GlobalData.SHOP_ITEM_CHANNELBILLING_DAILY6_GIFT);
				} else {
						Daily6GiftBagModel.instance.BuySuccess ();
				}
		}
		#endregion
}
