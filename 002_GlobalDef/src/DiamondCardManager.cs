/*
 * Tracks, for the month card and the forever card, whether each is bought and whether today's
 * reward has been taken, plus the month card's remaining days. SetData fills these values from
 * server records. A purchase runs in two steps: the payment callback only sends a buy request to
 * the server, and the server reply then grants the first diamonds, any pending first-charge award,
 * and tells the UI. Daily-claim replies grant per-day diamonds and report a reward event. HasNew
 * lets the UI flag a bought card whose reward is still unclaimed.
 */
using UnityEngine;
using VitServer;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;

public class DiamondCardManager
{
	//数据存储//-------------------------------------
	private ObscuredBool m_bMonthBought = false;
	private ObscuredBool m_bMonthDailyTake = false;
	/// <summary>
	/// Set only through SetData from server data; nothing shown here counts it down.
	/// </summary>
	private ObscuredInt m_monthRemainderDays = 0;//月卡还剩余的天数

	private ObscuredBool m_bForeverBought = false;
	private ObscuredBool m_bForeverDailyTake = false; 
	//---------------------------------------------
	public static DiamondCardManager instance {
		get{
			return ShopManager.instance.diamondCardManager;
		}
	}

	public bool monthBought {
		get {  return m_bMonthBought;}
		set {  m_bMonthBought = value;}
	}
	public bool monthDailyTake {
		get {  return m_bMonthDailyTake;}
		set {  m_bMonthDailyTake = value;}
	}
    public int monthRemainderDays
    {
        get { return m_monthRemainderDays; }
        set { m_monthRemainderDays = value; }
    }

	public bool foreverBought {
		get {  return m_bForeverBought;}
		set {  m_bForeverBought = value;}
	}
	public bool foreverDailyTake {
		get {  return m_bForeverDailyTake;}
		set {  m_bForeverDailyTake = value;}
	}

	public bool bOpenUI = false; //是否打开UI
	public bool bShowMonthOnly = false; //只显示月卡

	public bool bGetFirstChargeGift = false; //是否有首冲礼包

    /// <summary>
    /// True when at least one card is bought but its reward for today is untaken, e.g. month bought
    /// and taken plus forever bought and untaken gives true.
    /// </summary>
    public bool HasNew()
    {
        bool ret = false;
        if ((m_bMonthBought && !m_bMonthDailyTake) || (m_bForeverBought && !m_bForeverDailyTake))
        {
            ret = true;
        }
        return ret;
    }

	//固定配置
	public const int MONTH_PRICE = 28;
	public const int MONTH_FIRST_AWARD = 8600 ;
	public const int MONTH_DAILY_AWARD = 260;
	public const int MONTH_DAYS = 30;
	public const int FOREVER_PRICE = 198;
	public const int FOREVER_FIRST_AWARD = 64000;
	public const int FOREVER_DAILY_AWARD = 520;

	public bool bBtnDirty = true;
	public bool bMainUIDirty = true;

	/// <summary>
	/// Grants nothing itself; diamonds are given only in BuySuccess_ServerCallBack once the server
	/// confirms.
	/// </summary>
	public void BuySuccess_PayCallBack(GlobalDef.DiamondCardType _type)
	{
		Debug.Log("BuySuccess_PayCallBack : _type = " + _type.ToString());
        HttpMsgHandler.SendBuyDiamondCardReq(_type);
	}
	public void BuySuccess_ServerCallBack(int _type)
	{
		Debug.Log("BuySuccess_ServerCallBack : _type = " + _type.ToString());
		// The server sends a plain int; a value matching neither case grants no diamonds, but the
		// first-charge check and the UI call below still run.
		GlobalDef.DiamondCardType type = (GlobalDef.DiamondCardType)_type;
		switch (type) {
		case GlobalDef.DiamondCardType.MONTH:
			DataTools.AddMoney (GlobalDef.MoneyType.MONEY_DIAMOND, MONTH_FIRST_AWARD, UDStatistics.DataKey.GemByOther);
			break;
		case GlobalDef.DiamondCardType.FOREVER:
			DataTools.AddMoney (GlobalDef.MoneyType.MONEY_DIAMOND, FOREVER_FIRST_AWARD, UDStatistics.DataKey.GemByOther);
			break;
		}

		// While the first charge is still pending, this purchase counts as it: the flag is raised
		// and the extra award given here.
		if (FirstChargeGiftManager.instance.bFirstCharge) {
			bGetFirstChargeGift = true;
			ShopItem.GiveFirstChargeAward ();
		}
			
		UIDiamondCardManager.Instance.BuySuccess (type);
	}
	public void TakeDaily_ServerCallBack(int _type)
	{
		// Only MONTH can fail: if it is not bought, the card is treated as expired, a tip is shown
		// and the UI success call is skipped. An unknown type leaves bSuccess true.
		bool bSuccess = true;
		GlobalDef.DiamondCardType type = (GlobalDef.DiamondCardType)_type;
		switch (type) {
		case GlobalDef.DiamondCardType.MONTH:
			if (m_bMonthBought) {
				DataTools.AddMoney (GlobalDef.MoneyType.MONEY_DIAMOND, MONTH_DAILY_AWARD, UDStatistics.DataKey.GemByOther);
				// The amount is passed as a string.
				AndroidScript.instance.onReward (MONTH_DAILY_AWARD+"", GlobalDef.RewordType.MONTH_CARD_DAILY,"2" );
			} else {
				bSuccess = false;
				UITipManager.instance.ShowNormal ("Tip_MonthCardTimeout");
			}
			break;
		case GlobalDef.DiamondCardType.FOREVER:
			DataTools.AddMoney (GlobalDef.MoneyType.MONEY_DIAMOND, FOREVER_DAILY_AWARD, UDStatistics.DataKey.GemByOther);
			AndroidScript.instance.onReward (FOREVER_DAILY_AWARD+"", GlobalDef.RewordType.FOREVER_CARD_DAILY, "2");
			break;
		}
		if (bSuccess) {
			UIDiamondCardManager.Instance.DailyTakeSuccess (type);
        }
	}

    /// <summary>
    /// cardType picks which set of fields is updated; records of any other type are ignored, and
    /// the forever card has no day count.
    /// </summary>
    public void SetData(VitServer.MonthCard data)
    {
        if (data.cardType == (int)GlobalDef.DiamondCardType.MONTH)
        {
            monthBought = data.haveBuy;
            monthDailyTake = data.takeToday;
            monthRemainderDays = data.days;
        }
        else if (data.cardType == (int)GlobalDef.DiamondCardType.FOREVER)
        {
            foreverBought = data.haveBuy;
            foreverDailyTake = data.takeToday;
        }
    }
}
