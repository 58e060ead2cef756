/*
 * Drives the month and forever card panel from the shared DiamondCardManager state. While enabled
 * it requests card info at once and every 300 s, and Update redraws both cards whenever the shared
 * dirty flag is set. Clicks start a purchase or a daily claim. BuySuccess and DailyTakeSuccess
 * show a reward window and redraw. After a purchase, deferred callbacks show any pending
 * first-charge gift and then the VIP result.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIDiamondCardManager : MonoBehaviour
{
	/// <summary>
	/// Set in Awake and cleared in OnDestroy, so Instance is null while no panel exists.
	/// </summary>
	private static UIDiamondCardManager _instance;
	
	[SerializeField] private GameObject monthCard;
	[SerializeField] private GameObject foreverCard;
	[SerializeField] private UISprite bg;
	
	[SerializeField] private GameObject monthBtn;
	[SerializeField] private GameObject monthTaken;
	[SerializeField] private UILabel monthTakenLbl;
	[SerializeField] private UILabel monthBtnTxt;
	[SerializeField] private UILabel monthBtnPrice;

	[SerializeField] private GameObject foreverBtn;
	[SerializeField] private GameObject foreverTaken;
	[SerializeField] private UILabel foreverTakenLbl;
	[SerializeField] private UILabel foreverBtnTxt;
	[SerializeField] private UILabel foreverBtnPrice;
	
	public static UIDiamondCardManager Instance
	{
		get
		{
			return _instance;
		}
	}
	
	[SerializeField] private GameObject manthCardImg_IOS;
	[SerializeField] private GameObject foreverCardImg_IOS;
	[SerializeField] private GameObject manthCardImg_ANDROID;
	[SerializeField] private GameObject foreverCardImg_ANDROID;
	
	/// <summary>
	/// Added in BuySuccess. The buy handlers overwrite it with the card price first: 28 for month,
	/// 198 for forever.
	/// </summary>
	public float vipExp = 10f;
	
	void Awake()
	{
		_instance = this;
		
		SafeGameObject.SetActiveSafe(manthCardImg_IOS, false);
		SafeGameObject.SetActiveSafe(foreverCardImg_IOS, false);
		SafeGameObject.SetActiveSafe(manthCardImg_ANDROID, true);
		SafeGameObject.SetActiveSafe(foreverCardImg_ANDROID, true);
	}
	
	void OnDestroy()
	{
		_instance = null;
	}
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	void OnEnable()
	{
		// Cancelling first keeps a re-enable from stacking a second repeating request.
		CancelInvoke("UpdateCardState");
		InvokeRepeating("UpdateCardState", 0f, 300f);
		
		// Month-only mode centres the month card, hides the forever card and narrows the
		// background to 376.
		if (DiamondCardManager.instance.bShowMonthOnly)
		{
			UnityEngine.Vector3 cardPos = monthCard.transform.localPosition;
			cardPos.x = 0;
			monthCard.transform.localPosition = cardPos;
			foreverCard.SetActive(false);
			bg.width = 376;
		}
		
	}
	
	void OnDisable()
	{
		CancelInvoke("UpdateCardState");
	}
	
	private void UpdateCardState()
	{
		HttpMsgHandler.SendGetDiamondCardInfoReq();
	}
	
	public void Hide()
	{
		SafeGameObject.SetActiveSafe(this.gameObject, false);
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(DiamondCardManager.instance.bMainUIDirty)
		{
			UpdateUI();
		}	
	}
	
	private void UpdateUI()
	{
		// The flag is cleared before drawing, so each dirty signal gives one redraw.
		DiamondCardManager.instance.bMainUIDirty = false;
		
		// month
		if(DiamondCardManager.instance.monthBought)
		{
			if(DiamondCardManager.instance.monthDailyTake)
			{
				SafeGameObject.SetActiveSafe(monthBtn, false);
				SafeGameObject.SetActiveSafe(monthTaken, true);
				monthTakenLbl.text = string.Format(TextDataManager.GetText("DIAMOND_CARD_MONTH_TAKEN"), DiamondCardManager.instance.monthRemainderDays);
			}
			else
			{
				SafeGameObject.SetActiveSafe(monthBtn, true);
				SafeGameObject.SetActiveSafe(monthTaken, false);
				monthBtnTxt.text = TextDataManager.GetText("DIAMOND_CARD_TAKE_TEXT");
				monthBtnPrice.text = string.Format(TextDataManager.GetText("DIAMOND_CARD_TAKE_DIAMOND"), 260);
			}
		}
		else
		{
			SafeGameObject.SetActiveSafe(monthBtn, true);
			SafeGameObject.SetActiveSafe(monthTaken, false);
			monthBtnTxt.text = TextDataManager.GetText("DIAMOND_CARD_BUY_TEXT");
			
			// The price text is built from the billing item id with 28 as the amount; the forever
			// card passes 198 the same way.
			monthBtnPrice.text = TextDataManager.GetPriceText( GlobalData.SHOP_ITEM_CHANNELBILLING_MANTH_CARD ,
						28.0f ,
						"DIAMOND_CARD_BUY_PRICE" , 
						null );
		}
		
		// forever
		if(DiamondCardManager.instance.foreverBought)
		{
			if(DiamondCardManager.instance.foreverDailyTake)
			{
				SafeGameObject.SetActiveSafe(foreverBtn, false);
				SafeGameObject.SetActiveSafe(foreverTaken, true);
				foreverTakenLbl.text = TextDataManager.GetText("DIAMOND_CARD_FOREVER_TAKEN");
			}
			else
			{
				SafeGameObject.SetActiveSafe(foreverBtn, true);
				SafeGameObject.SetActiveSafe(foreverTaken, false);
				foreverBtnTxt.text = TextDataManager.GetText("DIAMOND_CARD_TAKE_TEXT");
				foreverBtnPrice.text = string.Format(TextDataManager.GetText("DIAMOND_CARD_TAKE_DIAMOND"), 520);
			}
		}
		else
		{
			SafeGameObject.SetActiveSafe(foreverBtn, true);
			SafeGameObject.SetActiveSafe(foreverTaken, false);
			foreverBtnTxt.text = TextDataManager.GetText("DIAMOND_CARD_BUY_TEXT");
			
			foreverBtnPrice.text = TextDataManager.GetPriceText( GlobalData.SHOP_ITEM_CHANNELBILLING_FOREVER_CARD ,
						198.0f ,
						"DIAMOND_CARD_BUY_PRICE" , 
						null );
		}
	}
	
	public void OnMonthBtnClick()
	{
		// Mirrors the drawn state: buy when not owned, claim when owned and unclaimed, nothing
		// once today's claim is done.
		if(!DiamondCardManager.instance.monthBought)
		{
			OnBuyMonth();
		}
		else
		{
			if(!DiamondCardManager.instance.monthDailyTake)
			{
				OnTakeMonth();
			}
		}
	}
	
	public void OnForeverBtnClick()
	{
		if(!DiamondCardManager.instance.foreverBought)
		{
			OnBuyForever();
		}
		else
		{
			if(!DiamondCardManager.instance.foreverDailyTake)
			{
				OnTakeForever();
			}
		}
	}
	
	private void OnBuyMonth()
	{	
		// Outside pay-debug mode this only starts the third-party payment and does not call the
		// success path itself. In pay-debug mode BuySuccess_PayCallBack is called directly.
		if(!ShopManager.instance.PayDebug)
		{
			string cocospayWays = ShopManager.instance.UserPayWays;
			
			int monthPrice = 28;
			
			ShopManager.instance.PayThirdParty(
				""+GlobalData.PAY_ID_MONTH_CARD, 
				"月卡", 
				monthPrice, 
				1, 
				cocospayWays, 
				"0", 
				"0", 
				"0", 
				"0",
				GlobalData.SHOP_ITEM_CHANNELBILLING_MANTH_CARD,
				null);
				
			vipExp = monthPrice;
		}
		else
		{
			vipExp = 28;
			DiamondCardManager.instance.BuySuccess_PayCallBack(GlobalDef.DiamondCardType.MONTH);
		}
	}
	
	private void OnTakeMonth()
	{
		HttpMsgHandler.SendDailyTakeDiamondCardReq(GlobalDef.DiamondCardType.MONTH);
	}
	
	private void OnBuyForever()
	{	
		if(!ShopManager.instance.PayDebug)
		{
			string cocospayWays = ShopManager.instance.UserPayWays;
			int foreverPrice= 198;
			ShopManager.instance.PayThirdParty(
				""+GlobalData.PAY_ID_FOREVER_CARD, 
				"终身卡", 
				foreverPrice, 
				1, 
				cocospayWays, 
				"0", 
				"0", 
				"0", 
				"0",
				GlobalData.SHOP_ITEM_CHANNELBILLING_FOREVER_CARD,
				null);
			
			vipExp = foreverPrice;
		}
		else
		{
			vipExp = 198;
			DiamondCardManager.instance.BuySuccess_PayCallBack(GlobalDef.DiamondCardType.FOREVER);
		}
	}
	
	private void OnTakeForever()
	{
		HttpMsgHandler.SendDailyTakeDiamondCardReq(GlobalDef.DiamondCardType.FOREVER);
	}

	public void BuySuccess(GlobalDef.DiamondCardType _type)
	{
		// Diamonds shown in the window: 8600 for the month card, 64000 for forever.
		int count = 8600;
		if(_type == GlobalDef.DiamondCardType.FOREVER)
		{
			count = 64000;
		}
		
		List<SuccessItem> list = new List<SuccessItem>();
		SuccessItem tmp = new SuccessItem("ui_mon_yuanbao1", TextDataManager.GetText("UI_TEXT_ITEM_NAME_DIAMOND"), count, SuccessItem.AtlasType.Default);
		list.Add(tmp);
		
		// Hands ShowFirstChargeAwardDelay to the window as its follow-up callback.
		UIShowSuccessWindow.instance.Show(this.gameObject, list.ToArray(), ShowFirstChargeAwardDelay);

		// vipExp holds the price set by the last buy handler, truncated to int.
		UserData.instance.addVipExp((int)vipExp);
		
		UpdateUI();
	}
	
	private void ShowFirstChargeAwardDelay()
	{
		// Invoke with zero delay runs ShowFirstChargeAward on a later frame rather than inside the
		// window's callback.
		Invoke("ShowFirstChargeAward", 0.0f);
	}

	private void ShowFirstChargeAward()
	{
		if (DiamondCardManager.instance.bGetFirstChargeGift)
		{
			// Clearing the flag before showing means the gift window appears once.
			// ShowVipAwardDelay is passed on so the VIP result follows it.
			DiamondCardManager.instance.bGetFirstChargeGift = false;
			UIShowSuccessWindow.instance.Show(this.gameObject, ShopItem.GetFirstChargeGiftItems(), ShowVipAwardDelay);
		}
		else
		{
			ShowVipAwardDelay();
		}
		
	}
	
	private void ShowVipAwardDelay()
	{
		Invoke("ShowVipAward", 0.0f);
	}

	private void ShowVipAward()
	{
		VipDataManager.instance.showBuyVipSuccess();
	}
	
	public void DailyTakeSuccess(GlobalDef.DiamondCardType _type)
	{
		// Shows 260 diamonds for month and 520 for forever, matching the claim buttons, with no
		// follow-up callback.
		int count = 260;
		if(_type == GlobalDef.DiamondCardType.FOREVER)
		{
			count = 520;
		}
		
		List<SuccessItem> list = new List<SuccessItem>();
		SuccessItem tmp = new SuccessItem("ui_mon_yuanbao1", TextDataManager.GetText("UI_TEXT_ITEM_NAME_DIAMOND"), count, SuccessItem.AtlasType.Default);
		list.Add(tmp);
		
		UIShowSuccessWindow.instance.Show(this.gameObject, list.ToArray(), null);
		
		UpdateUI();
	}
}
