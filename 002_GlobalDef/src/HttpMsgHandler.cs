#region

using System.Collections.Generic;
using System.Text;
using LitJson;
using ProtoBuf;
using UnityEngine;
using VitHttpNS;
using VitServer;

#endregion

public class HttpMsgHandler {
	public const string OFFLINE_GAME_HOST = "http://127.0.0.1:36500";   //本地测试服务器
	public const string TEST_GAME_HOST = "http://203.0.113.10:31100";
    public const string LOCAL_TEST_GAME_HOST_WY = "http://192.168.20.124:36500";
    public const string LOCAL_TEST_GAME_HOST_ZD = "http://192.168.20.119:36500";
	public const string LOCAL_TEST_GAME_HOST = "http://192.168.1.72:36500";			//局域网
	public const string GAME_HOST_ANDROID = "http://game-android.example:32000";			//android 正式
	public const string GAME_HOST_IOS = "http://game-ios.example:32100";				//IOS  正式
	public const string GAME_HOST_IOS_FREE = "http://game-ios.example:32200";		//IOS review服
	public const string AISI_GAME_HOST = "http://game-partner.example:31100";		//IOS  正式
    public const string LETV_GAME_HOST = "http://game-tv.example:32010";		//IOS  正式
	public const string GAME_HOST_IOS_ANQU_DJSSWSB	= "http://game-ios.example:32200";	        //IOS  提审
	public const string GAME_HOST_IOS_ANQU_JJSGZ	= "http://game-ios.example:32200";     //IOS  提审
    //以下是用户登陆用的服务器地址
    public const string OFFLINE_LOGIN_HOST = "http://127.0.0.1:30000";      //本地测试服务器
    public const string TEST_LOGIN_HOST = "http://203.0.113.10:30200";
    public const string LOCAL_TEST_LOGIN_HOST = "http://192.168.1.71:30000";       //局域网
    public const string LOCAL_TEST_LOGIN_HOST_WY = "http://192.168.20.124:30000";       //局域网
    public const string LOGIN_HOST = "http://login.example:30000";
    public const string AISI_LOGIN_HOST = "http://game-partner.example:30200";

    public const string LOCAL_TEST_UNLOCK_URL = "http://192.168.1.72:30000";       //局域网

	private static string httpHost = GAME_HOST_ANDROID;
	private static string loginHost = LOGIN_HOST;

	public static int PROTO_BUFF_INT = 1;
	public static int PROTO_BUFF_STRING = 2;
	public static int PROTO_BUFF_BOOL = 3;
	public static int PROTO_BUFF_STRARRAY = 4;
	public static int PROTO_BUFF_BOOLARRAY = 5;
	public static int PROTO_BUFF_INTARRAY;

	private const string fishingjoy_secret_key = "YOUR_SECRET_KEY";

	public static bool isAchievement = false;

	public static bool isCardInfo = false;

	public static bool isArcadeUpdate = false;

	public static int currentErrorCode = -1;

	public static string currentErrorContent = string.Empty;

	private static bool sendingMail;
	private static bool sendingActivity;
	private static bool sendingSignInInfo;
	private static bool sendingRank;
	public static bool isUnlockAccount;
	private static bool isLogin;
	private static bool bRestartAfterGetUserInfo;
	private static long m_checkUserInfoNewGuid;
	private static string m_checkUserInfoNewToken = string.Empty;

	private static void DebugLogSendMessage(string _url, string _token)
	{
		UnityEngine.Debug.Log("HttpMsgHandler Send Message : url = " + _url);
	}

	public static void registerHandler() {
		ProtobufDispatcher ioc = ProtobufDispatcher.getInstance();
		ioc.RegisterMessageCallback<MsgSignInInfoRep>(onSignInInfo, 10002);
		ioc.RegisterMessageCallback<MsgSignInRep>(onSignIn, 10004);
		ioc.RegisterMessageCallback<MsgActivityListRep>(onGetActivityList, 10006);
		ioc.RegisterMessageCallback<MsgMailListRep>(onGetMailList, 10008);
		ioc.RegisterMessageCallback<MsgReadMailRep>(onReadMail, 10010);
		ioc.RegisterMessageCallback<MsgRankListRep>(onRankList, 10012);
		ioc.RegisterMessageCallback<MsgErrorCodeRep>(onError, 30001);
		ioc.RegisterMessageCallback<MsgCardRep>(OnDailyTimeStampRep, 10018);
		ioc.RegisterMessageCallback<MsgInfoUpdateRep>(onUpdateUserInfo, 20008);
		ioc.RegisterMessageCallback<MsgInfoGetRep>(onGetUserInfo, 20006);
		ioc.RegisterMessageCallback<MsgInfoUploadCheckRep>(OnCheckUserInfoUpload, 20057);            
		ioc.RegisterMessageCallback<MsgInfoDownloadCheckRep>(OnCheckUserInfoDownload, 20059);
        ioc.RegisterMessageCallback<MsgAccountCheckRep>(OnAccountCheck, 20061);
		ioc.RegisterMessageCallback<MsgAccountShiftRep>(onSwitchAccount, 20002);
		ioc.RegisterMessageCallback<MsgAccountClearRep>(onUnlockAccount, 20004);
		ioc.RegisterMessageCallback<MsgAccountOnOffRep>(onAccountSwitch, 20010);
		ioc.RegisterMessageCallback<MsgAccountBindRep>(onLockAccount, 20012);
		ioc.RegisterMessageCallback<MsgGiftListRep>(onGetGiftBagData, 10101);
		ioc.RegisterMessageCallback<MsgShopVersionRep>(onGetShopVersion, 10106);
		ioc.RegisterMessageCallback<MsgShopRep>(onGetShopData, 10108);
		ioc.RegisterMessageCallback<MsgUserMonitorRep>(onStatistic, 20014);
		ioc.RegisterMessageCallback<MsgMonitorConfigRep>(onUpdateConfig, 20016);
		ioc.RegisterMessageCallback<MsgNoticesRep>(onNotificationReply, 10104);
		//Register PVP
		ioc.RegisterMessageCallback<MsgGetPVPListRep>(OnGetPVPListRep, 20018);
		ioc.RegisterMessageCallback<MsgStartFightRep>(OnStartPVPFightRep, 20020);
		ioc.RegisterMessageCallback<MsgEndFightRep>(OnEndPVPFightRep, 20022);

		ioc.RegisterMessageCallback<MsgPlunderStartRep>(OnPlunderStart, 30301);
		ioc.RegisterMessageCallback<MsgPlunderEndRep>(OnPlunderEnd, 30303);
		ioc.RegisterMessageCallback<MsgPlunderMatchListRep>(OnPlunderMatch, 30311);
		ioc.RegisterMessageCallback<MsgPlunderEnemyListRep>(OnPlunderEnemy, 30313);
		ioc.RegisterMessageCallback<MsgPlunderRecordRep>(OnPlunderRecord, 30315);
		ioc.RegisterMessageCallback<MsgDungeonCollectionRep>(OnDungeonCollection, 30317);
		//Register Arcade
		ioc.RegisterMessageCallback<MsgArcadeRankRep>(OnGetArcadeRankRep, 20051);
		//Register Verify
		ioc.RegisterMessageCallback<MsgPayAppleRep>(onVerifyItunesPurchase, 25002);
		//Register MonthCard
		ioc.RegisterMessageCallback<MsgGetMonthCardsRep>(OnGetDiamondCardInfoRep, 20026);
		ioc.RegisterMessageCallback<MsgBuyMonthCardRep>(OnBuyDiamondCardRep, 20028);
		ioc.RegisterMessageCallback<MsgTakeMonthCardGiftRep>(OnDailyTakeDiamondCardRep, 20030);
		//Register Pay Record
		ioc.RegisterMessageCallback<MsgPayRecordRep>(OnPayRecordRep, 20032);
		//Register Feedback
		ioc.RegisterMessageCallback<MsgContactRep>(OnFeedback, 20041);
		//Register Arcade Update
		ioc.RegisterMessageCallback<MsgArcadeUpdateRep>(OnArcadeUpdateDataRep, 20053);
		ioc.RegisterMessageCallback<MsgArcadeAwardRep>(OnArcadeAwardRep, 20055);
		ioc.RegisterMessageCallback<MsgAndroidCodeRep>(OnMd5Rep, 30003);
		ioc.RegisterMessageCallback<MsgGMRep>(OnGMRep, 30005);
		ioc.RegisterMessageCallback<MsgPayLogRep>(OnPayLogRep, 30007);

		GlobalFunc.readAccountSwitch();
		if (UserData.instance.statisticVersion == 0) {
			sendUpdateConfigRequest();
		}
		AndroidScript.instance.getBIDeviceId();
	}

	private static void ShowTip() {
		if (!GlobalData.bLoginEnterGame) {
			UITipManager.ShowWaitPanel();
		}
	}

	private static void HideTip() {
		UITipManager.HideWaitPanel();
	}

	public static void SendCommonRequest() {
        SendArcadeAwardReq();
		sendSignInInfo(UserData.instance.token);
		sendGiftBagRequest();
		sendShopVersionRequest();
		SendGMReq();
		sendGetActivityList(UserData.instance.token);
		sendGetMailList(UserData.instance.token);
		sendStatisticsRequest();
		SendMd5Req();
	}

	#region 签到
	public static int sendSignInInfo(string token, bool bShowTip = false) {          
		var req = new MsgSignInInfoReq();
		req.token = token;
		req.version = ChannelMgr.GetInstance().versionName;
		DebugLogSendMessage("/signInInfo", req.token);
		VitHttpScript.GetInstance().request(httpHost + "/signInInfo", req, 10001, bShowTip);
		if (bShowTip) {
			ShowTip();
		}
		return 1;
	}

	public static int onSignInInfo(MsgSignInInfoRep rep) {
		int curIndex = rep.lastIndex;
		List<Item> signInList = rep.data;
		int isSigned = rep.signed;
		SignInDataManager.getInstance().decode(curIndex, signInList, isSigned);
		HideTip();
		if (SignInDataManager.getInstance().showSignIn) {
			UIManager.instance.hideAll();
			UIManager.instance.show("SignIn", true);
			if (SignManager.Instance != null) {
				SignManager.Instance.initSignInfo();
			}
		}
        
		return 1;
	}

	public static int sendSignIn(string token, bool bShowTip = false) {
		var req = new MsgSignInReq();
		req.token = token;
		req.version = ChannelMgr.GetInstance().versionName;
		req.uid = (int)UserData.instance.guid;
		DebugLogSendMessage("/signIn", req.token);
		VitHttpScript.GetInstance().request(httpHost + "/signIn", req, 10003, bShowTip);
		ShowTip();
		return 1;
	}

	public static int onSignIn(MsgSignInRep rep) {
		int drawIndex = rep.curIndex;
		Item vo = rep.data;
		SignManager.Instance.drawSignInReward(drawIndex, vo);
		HideTip();
		return 1;
	}
	#endregion

	#region 活动
	public static int sendGetActivityList(string token, bool bShowTip = false) {
		ActivityDataManager.getInstance().showUI = bShowTip || ActivityDataManager.getInstance().showUI;

		var req = new MsgActivityListReq();
		req.token = token;
		req.version = ChannelMgr.GetInstance().versionName;
		req.channel = ChannelMgr.GetInstance().getChannelId();
		req.language = TextDataManager.GetLanguage();
		req.payCountry = TextDataManager.PayCountry;

		DebugLogSendMessage("/activityList", req.token);
		VitHttpScript.GetInstance().request(httpHost + "/activityList", req, 10005, bShowTip);
		if (bShowTip) {
			ShowTip();
		}
		return 1;
	}

	public static int onGetActivityList(MsgActivityListRep rep) {
		ActivityDataManager.getInstance().decode(rep.activityList);

		if (rep.activityList.Count <= 0) {
			if (ActivityDataManager.getInstance().showAfterSign) {
				ActivityDataManager.getInstance().showAfterSign = false;
			}
			else if (ActivityDataManager.getInstance().showUI) {
				HideTip();
				UITipManager.instance.ShowNormal("Tip_NoActivity");
			}

			return 1;
		}

		if (ActivityDataManager.getInstance().showUI) {
			UIManager.instance.hideAll();
			UIManager.instance.show("Activity", true);
			if (ActivityManager.Instance != null) {
				ActivityManager.Instance.loadItem();
			}
			ActivityDataManager.getInstance().showUI = false;
			HideTip();
		}
		else if (ActivityDataManager.getInstance().showAfterSign) {
			UIManager.instance.hideAll();
			UIManager.instance.show("Activity", true);
			if (ActivityManager.Instance != null) {
				ActivityManager.Instance.loadItem();
			}
			ActivityDataManager.getInstance().showAfterSign = false;
			HideTip();
		}

		return 1;
	}
	#endregion

	#region 邮件
	public static int sendGetMailList(string token, bool bShowTip = false) {
		var req = new MsgMailListReq();
		req.token = token;
		req.version = ChannelMgr.GetInstance().versionName;
		req.uid = (int)UserData.instance.guid;
		req.channel = ChannelMgr.GetInstance().getChannelId();
		req.language = TextDataManager.GetLanguage();
		req.payCountry = TextDataManager.PayCountry;

		DebugLogSendMessage("/mailList", req.token);
		VitHttpScript.GetInstance().request(httpHost + "/mailList", req, 10007, bShowTip);
		if (bShowTip) {
			ShowTip();
		}
		return 1;
	}

	public static int onGetMailList(MsgMailListRep rep) {
		MailDataManager.getInstance().decode(rep.mailList);
		if ((MainMenuManager.instance != null) &&
			!MainMenuManager.instance.isCheckNewMail) {
			UIManager.instance.show("Mail", true);
			MailManager mgr = MailManager.Instance;
			if (mgr != null) {
				mgr.loadItem();
			}

			HideTip();
		}
		if (MainMenuManager.instance != null) {
			MainMenuManager.instance.checkNewMail();
			if (MainMenuManager.instance.isCheckNewMail) {
				MainMenuManager.instance.isCheckNewMail = false;
			}
		}
		return 1;
	}

	public static int sendReadMail(string token, int mailId) {
		var req = new MsgReadMailReq();
		req.token = token;
		req.version = ChannelMgr.GetInstance().versionName;
		req.mailId = mailId;
		req.uid = (int)UserData.instance.guid;
		DebugLogSendMessage("/readMail", req.token);
		VitHttpScript.GetInstance().request(httpHost + "/readMail", req, 10009);
		ShowTip();
		return 1;
	}

	public static int onReadMail(MsgReadMailRep rep) {
		HideTip();
		MailManager.Instance.drawMailReward(rep.mailId, rep.reward, rep.delMail);
		if (MainMenuManager.instance != null) {
			MainMenuManager.instance.checkNewMail();
		}
		return 1;
	}
	#endregion

	#region 排行
	public static int sendRankList(string token, int type, bool bShowTip = false) {
		var req = new MsgRankListReq();
		req.uid = (int)UserData.instance.guid;
		req.token = token;
		req.version = ChannelMgr.GetInstance().versionName;
		req.type = type;
		req.username = UserData.instance.userName;
		req.fight = (int)UserData.instance.fighting;
		req.star = DungeonDataManager.instance.GetTotalStar();
		req.stage = (int)EndLessManager.instance.highStep;
		req.weaponFight = HeroManager.instance.getMainHero().equipmentList.GetFight();
		req.score = (int)EndLessManager.instance.highScore;
		req.level = UserData.instance.level;
		req.frame = HeadSetting.instance.myHeadFrameId;
		req.head = HeadSetting.instance.myHeadIconId;
		req.vip = (int)UserData.instance.vipLevel;

		req.equips.Clear();
		List<EquipmentItem> equipmentItems = HeroManager.instance.getMainHero().equipmentList.GetEquipment();
		foreach (EquipmentItem equipmentItem in equipmentItems) {
			Equip oneEquip = new Equip();
			oneEquip.id = (int)equipmentItem.templateID;
			oneEquip.level = (int)equipmentItem.enhanceLevel;
			req.equips.Add(oneEquip);
		}  

		DebugLogSendMessage("/rankList", req.token);
		VitHttpScript.GetInstance().request(httpHost + "/rankList", req, 10011, bShowTip);
		ShowTip();
		return 1;
	}

	public static int onRankList(MsgRankListRep rep) {
		UserData.instance.server = rep.name;
		RankDataManager.instance.decode(rep.rankList);
		if (!UIManager.instance.isActive("Rank")) {
			UIManager.instance.hideAll();
			UIManager.instance.show("Rank", true);
		}
		if (RankUIManager.Instance != null) {
			RankUIManager.Instance.loadRank(rep.type);
			RankUIManager.Instance.loadOwnRank(rep.type, rep.number, rep.rank);
		}

		HideTip();
		return 1;
	}
	#endregion

	public static int sendDrawActivityReward(string token, int activityId) {
		var req = new MsgDrawActivityReq();
		req.token = token;
		req.version = ChannelMgr.GetInstance().versionName;
		req.activityId = activityId;
		DebugLogSendMessage("/drawActivity", req.token);
		VitHttpScript.GetInstance().request(httpHost + "/drawActivity", req, 10015);
		return 1;
	}

	public static int onDrawActivity(MsgDrawActivityRep rep) {
		return 1;
	}
	#region 账号切换开关  联运开关
	public static int sendAccountSwitch(string channel) {
		var req = new MsgAccountOnOffReq();
		req.channel = channel;
		req.version = ChannelMgr.GetInstance().versionName;
		VitHttpScript.GetInstance().request(httpHost + "/accountOnOff", req, 20009);
		return 1;
	}

	public static int onAccountSwitch(MsgAccountOnOffRep rep) {
		Debug.Log("onAccountSwitch:" + rep.result);
		GlobalData.readHttpAccountSwitch = true;
		GlobalData.accountSwitch = rep.result == 1;
		GlobalData.pvpEnabled = rep.pvp == 1;
		if (AccountManager.instance) {
			AccountManager.instance.AccountSwitch(GlobalData.accountSwitch);
		}
		UserData.instance.resetPasswordUrl = rep.url;
		GlobalData.arcadeEnabled = rep.arcade == 1;

		GlobalData.battleBlood = rep.blood == 1;
		GlobalData.battleDeadBody = rep.blood == 1;
		GlobalData.lotteryCtrl = rep.lottery == 1;
		GlobalData.clearLevel = rep.clearLevel == 1;         // 重置关卡按钮
		AdsManager.instance.InitAdsOption(rep.adsOption);               // 广告开关

		return 1;
	}
	#endregion

	#region 内购验证

	public static int sendVerifyItunesPurchase(string receipt)
	{
		var req = new MsgPayAppleReq();
		req.token = UserData.instance.token;
		req.version = ChannelMgr.GetInstance().versionName;
		req.code = receipt;
		DebugLogSendMessage("/applePay", req.token);
		VitHttpScript.GetInstance().request(httpHost + "/applePay", req, 25001);
		return 1;
	}

	public static int onVerifyItunesPurchase(MsgPayAppleRep rep) {
		bool res = rep.result == 1;
		string payCode = rep.payCode;
		Debug.Log("onVerifyItunesPurchase:" + res + " ---- paycode:" + payCode);
		return 1;
	}
	#endregion

	#region 错误码
	public static int onError(MsgErrorCodeRep rep) {
		UnityEngine.Debug.Log("network " + rep.ToString() + " code is " + rep.code + ", from url : " + rep.url);
		switch (rep.code) {
			case 20005:
				HideTip();
				UITipManager.instance.ShowNormal("Tip_NoRepeatSign");
				break;

			case 10000:
				HideTip();
				UITipManager.instance.ShowNormal("Tip_NetErrorRestart", exit);
				break;

			case 20025:
				HideTip();
				if (DiamondCardManager.instance.bOpenUI) {
					DiamondCardManager.instance.bOpenUI = false;
					UITipManager.instance.ShowNormal("Tip_GetMonthCardInfoError");
				}
				break;
			case 20027:
				HideTip();
				UITipManager.instance.ShowNormal("Tip_BuyMonthCardError");
				break;

			case 20029:
				HideTip();
				UITipManager.instance.ShowNormal("Tip_TakeMonthCardError");
				break;
			default:
				HideTip();
				var str = rep.str;
				if (string.IsNullOrEmpty(str)) {
					str = "Error : " + rep.code;
				}
				switch (rep.type) {
					case 0:
						UITipManager.instance.ShowNormal(str);
						break;
					case 1:
						UITipManager.instance.ShowNormal(str, exit);
						break;
					case 2:
						UITipManager.instance.ShowTip(str, 3.0f);
						break;
					case 3:
					case 4:
					case 5:
						//error code 交给登陆
						currentErrorCode = rep.type;
						currentErrorContent = rep.str;
						break;
					default:
						UITipManager.instance.ShowNormal(str);
						break;
				}
				break;
		}
		return 1;
	}
	#endregion

	private static void exit() {
		Application.Quit();
	}

	#region 登陆登录相关
	public static void sendLogin() {        
	}

	public static void checkEmail(string email) {
		Debug.Log("checkEmail");
		Dictionary<string, string> info = new Dictionary<string, string>();
		string deviceId = GlobalFunc.getDeviceID();
		info.Add("email", email);
		info.Add("gameid", GlobalData.GAME_ID);
		VitHttpScript.GetInstance().request(loginHost + "/api/user/mail", info, checkEmailCallback, null);
		Debug.Log("checkEmail end");
	}

	public static bool emailIsValid(string email) {
		return true;
	}

	public static void register(string email, string password) {
		Debug.Log("register");
		if (emailIsValid(email)) {
			Dictionary<string, string> info = new Dictionary<string, string>();
			string deviceId = GlobalFunc.getDeviceID();
			info.Add("deviceid", deviceId);
			info.Add("gameid", GlobalData.GAME_ID);
			info.Add("email", email);
			info.Add("password", password);
			UserData.instance.email = email;
			UserData.instance.passWord = password;
			VitHttpScript.GetInstance().request(loginHost + "/api/user/register", info, registerCallback, null);
			ShowTip();
		} else {
			UITipManager.instance.ShowNormal("Tip_EmailFormatError");
		}
		Debug.Log("register end");
	}

	public static void login(string email, string password, bool showTips = false) {
		if (!isLogin) {
			if (emailIsValid(email)) {
				Dictionary<string, string> info = new Dictionary<string, string>();
				string deviceId = GlobalFunc.getDeviceID();
				info.Add("deviceid", deviceId);
				info.Add("gameid", GlobalData.GAME_ID);
				info.Add("email", email);
				info.Add("password", password);
				VitHttpScript.GetInstance().request(loginHost + "/api/user/check", info, loginHandler, null, showTips);              
			} else {
				UITipManager.instance.ShowNormal("Tip_EmailFormatError");
			}
		}        
	}
	#endregion

	#region 存储 存档
	public static int updateUserInfo() {
		PlayerPrefsX.SetString(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_APP_VERSION],
			ChannelMgr.GetInstance().versionName);
		string token = UserData.instance.token;
		var req = new MsgInfoUpdateReq();
		req.token = token;
		req.version = ChannelMgr.GetInstance().versionName;
		req.deviceid = GlobalFunc.getDeviceID();
		GlobalDef.UserPro[] intAryInfo = {
			//IntArray
			GlobalDef.UserPro.PRO_TRAINSKILL_LEVEL,
			GlobalDef.UserPro.PRO_MAINHERO,
			GlobalDef.UserPro.PRO_MEDICINE_BAG,
			GlobalDef.UserPro.PRO_NORMAL_BAG,
			GlobalDef.UserPro.PRO_EQUIPMENT_BAG,
			GlobalDef.UserPro.PRO_MATERIAL_BAG,
			GlobalDef.UserPro.PRO_GUIDE_DATA,
			GlobalDef.UserPro.PRO_TASK_DATAS,
			GlobalDef.UserPro.PRO_ALL_SKILL_DATA,
			GlobalDef.UserPro.PRO_CUR_USE_SKILL_DATA,
			GlobalDef.UserPro.PRO_DUNGEON,
			GlobalDef.UserPro.PRO_DUNGEON_STAR_AWARD,
			GlobalDef.UserPro.PRO_SPECIAL_DUNGEON,
			GlobalDef.UserPro.PRO_LIEUTCARD,
			GlobalDef.UserPro.PRO_ACHIEVEMENT,
			GlobalDef.UserPro.PRO_ACHIEVEMENT_NEW,
			GlobalDef.UserPro.PRO_SHOP_FASHION,
			GlobalDef.UserPro.PRO_PVP_SHOP_DATA,
			GlobalDef.UserPro.PRO_EQUIPMENT_SET_FIRST_DRAW,
			GlobalDef.UserPro.PRO_ACTIVITY,
			GlobalDef.UserPro.PRO_HAVE_MEDICINE_NUM,
			GlobalDef.UserPro.PRO_USED_MEDICINE_NUM,
			GlobalDef.UserPro.PRO_DAILY_MEDICINE_DROP_COUNT,
			GlobalDef.UserPro.PRO_EQUIPMENT_MOREDATA,
			GlobalDef.UserPro.PRO_MAINHERO_EQUIPMENT_MOREDATA,
		};
		for (int i = 0; i < intAryInfo.Length; ++i) {
			ValueArray dataInt = new ValueArray();
			int index = (int)intAryInfo[i];
			dataInt.key = UserDataDef.UserProName[index];
			int[] data = PlayerPrefsX.GetIntArray(dataInt.key);
			for (int v = 0; v < data.Length; ++v) {
				dataInt.value.Add(data[v]);
			}
			req.arrayInfo.Add(dataInt);
		}

		GlobalDef.UserPro[] boolAryInfo = {
			//bool array
			GlobalDef.UserPro.PRO_LIEUTCARD_ISTIP,
			GlobalDef.UserPro.PRO_LIEUTCARD_REDPOINT,
		};

		for (int i = 0; i < boolAryInfo.Length; ++i) {
			ValueBoolAry dataInt = new ValueBoolAry();
			int index = (int)boolAryInfo[i];
			dataInt.key = UserDataDef.UserProName[index];
			bool[] data = PlayerPrefsX.GetBoolArray(dataInt.key);
			for (int v = 0; v < data.Length; ++v) {
				dataInt.value.Add(data[v]);
			}
			req.boolAryInfo.Add(dataInt);
		}

		GlobalDef.UserPro[] strAryInfo = {
			//string Array
			GlobalDef.UserPro.PRO_STATISTIC_DATA,
			GlobalDef.UserPro.PRO_SHOP_AUTO_GIFT,
		};

		for (int i = 0; i < strAryInfo.Length; ++i) {
			ValueStringAry dataInt = new ValueStringAry();
			int index = (int)strAryInfo[i];
			dataInt.key = UserDataDef.UserProName[index];
			string[] data = PlayerPrefsX.GetStringArray(dataInt.key);
			for (int v = 0; v < data.Length; ++v) {
				dataInt.value.Add(data[v]);
			}
			req.strAryInfo.Add(dataInt);
		}

		GlobalDef.UserPro[] intInfo = {
			//int data
			GlobalDef.UserPro.PRO_HASDATA,
			GlobalDef.UserPro.PRO_GOLD,
			GlobalDef.UserPro.PRO_DIAMOND,
			GlobalDef.UserPro.PRO_LEVEL,
			GlobalDef.UserPro.PRO_EXP,
			GlobalDef.UserPro.PRO_VIPLEVEL,
			GlobalDef.UserPro.PRO_VIPEXP,
			GlobalDef.UserPro.PRO_NORMALCARD_TIME,
			GlobalDef.UserPro.PRO_SPECIALCARD_TIME,
			GlobalDef.UserPro.PRO_ONEFREE_USED_COUNT,
			GlobalDef.UserPro.PRO_CURFIGHT_USEGENERAL,
			GlobalDef.UserPro.PRO_HAS_NEW_GENERAL,
			GlobalDef.UserPro.PRO_EXIST_LOCAL_ACCOUNT,
			GlobalDef.UserPro.PRO_ENDLESS_HIGHSCORE,
			GlobalDef.UserPro.PRO_ENDLESS_MONSTERKILLS,
			GlobalDef.UserPro.PRO_ENDLESS_BOSSKILLS,
			GlobalDef.UserPro.PRO_ENDLESS_COUNT,
			GlobalDef.UserPro.PRO_SHOP_WEAPON,
			GlobalDef.UserPro.PRO_ENDLESS_STEP,
			GlobalDef.UserPro.PRO_TASK_DAILY_FIRST,
			GlobalDef.UserPro.PRO_FIRST_PAY,
			GlobalDef.UserPro.PRO_HEROCOUNT,
			GlobalDef.UserPro.PRO_CONVERT_CODE,
			GlobalDef.UserPro.PRO_GROWTH_GIFT,
			GlobalDef.UserPro.PRO_GOD_EQUIP_1,
			GlobalDef.UserPro.PRO_GOD_EQUIP_2,
			GlobalDef.UserPro.PRO_GOD_EQUIP_3,
			GlobalDef.UserPro.PRO_GOD_EQUIP_4,
			GlobalDef.UserPro.PRO_PVP_MONEY,
			GlobalDef.UserPro.PRO_PVP_FIGHT_TIMES,
			GlobalDef.UserPro.PRO_PVP_FIGHT_TIMES_BUY_COUNT,
			GlobalDef.UserPro.PRO_PVP_RANK_1,
			GlobalDef.UserPro.PRO_PVP_SHOP_REFRESH_COUNT,
			GlobalDef.UserPro.PRO_ACTIVITY_CHARGE_NUM,
			GlobalDef.UserPro.PRO_ACTIVITY_CONSUME_NUM,
			GlobalDef.UserPro.PRO_ACTIVITY_LOTTERY_NUM,
			GlobalDef.UserPro.PRO_ACTIVITY_SPECIAL_LOTTERY_NUM,
			GlobalDef.UserPro.PRO_ACTIVITY_FIRST_CHARGE_ACTIVITY,
			GlobalDef.UserPro.PRO_EQUIPMENT_SET_DAILY_TRIPLE_ID,
			GlobalDef.UserPro.PRO_GIFT_DIAMOND_GROWTH_LEVEL,
			GlobalDef.UserPro.PRO_DAILY_DIAMOND_DROP_COUNT,
			GlobalDef.UserPro.PRO_SHOP_FIRST_CHARGE_AWARD_IDX,
			GlobalDef.UserPro.PRO_DAILY_MEDICINE_LOTTERY_ID,
			GlobalDef.UserPro.PRO_JIEJI_MONEY,
            GlobalDef.UserPro.PRO_STAMINA,
			GlobalDef.UserPro.PRO_HEAD_ICON_ID,
			GlobalDef.UserPro.PRO_HEAD_FRAME_ID,
			GlobalDef.UserPro.PRO_PLUNDER_DAILY_COUNT,
            GlobalDef.UserPro.PRO_CLEAR_LEVEL_COUNT,
            GlobalDef.UserPro.PRO_CLEAR_LEVEL_INIT,
		};
		for (int i = 0; i < intInfo.Length; ++i) {
			ValueInt dataInt = new ValueInt();
			int index = (int)intInfo[i];
			dataInt.key = UserDataDef.UserProName[index];
			dataInt.value = PlayerPrefsX.GetInt(dataInt.key);
			req.intInfo.Add(dataInt);
		}

		GlobalDef.UserPro[] boolInfo = {
			//bool data
			GlobalDef.UserPro.PRO_LIEUTCARD_REDPOINT,
			GlobalDef.UserPro.PRO_SHOP_FIRST_CHARGE_FOR_DIAMOND_DOUBLE_AWARD,
			GlobalDef.UserPro.PRO_SHOP_FIRST_CHARGE,
            GlobalDef.UserPro.PRO_EQUIPMENT_SET_FIRST_DRAW,
            GlobalDef.UserPro.PRO_DUNGEON_FIRST_SHOW_SPECIAL,
            GlobalDef.UserPro.PRO_DUNGEON_DAILY_COLLECTION,
            GlobalDef.UserPro.PRO_CORNUCOPIA_DAILY_BOUGHT,
            GlobalDef.UserPro.PRO_6GIFT_DAILY_BOUGHT,
            GlobalDef.UserPro.PRO_JIEJI_FREE
		};
		for (int i = 0; i < boolInfo.Length; ++i) {
			ValueBool dataInt = new ValueBool();
			int index = (int)boolInfo[i];
			dataInt.key = UserDataDef.UserProName[index];
			dataInt.value = PlayerPrefsX.GetBool(dataInt.key);
			req.boolInfo.Add(dataInt);
		}

		GlobalDef.UserPro[] strInfo = {
			//string data
			GlobalDef.UserPro.PRO_USERNAME,
			GlobalDef.UserPro.PRO_ONEFREE_TIMESTAMP,
			GlobalDef.UserPro.PRO_ONEFREE_TIME,
			GlobalDef.UserPro.PRO_LOTTERY_DAILY_COUNT,
			GlobalDef.UserPro.PRO_ENDLESS_DAY,
			GlobalDef.UserPro.PRO_DUNGEON_LAST_ID,
			GlobalDef.UserPro.PRO_SPECIAL_DUNGEON_LAST_ID,
			GlobalDef.UserPro.PRO_TASK_TIME,
			GlobalDef.UserPro.PRO_APP_VERSION,
			GlobalDef.UserPro.PRO_PVP_SHOP_TIME,
			GlobalDef.UserPro.PRO_EQUIPMENT_SET_DAILY_TRIPLE_TIME,
			GlobalDef.UserPro.PRO_DAILY_TIME_STAMP,
			GlobalDef.UserPro.PRO_ARCADE_DATA,
            GlobalDef.UserPro.PRO_HAVE_EXP_MEDICINE_NUM,
            GlobalDef.UserPro.PRO_DAILY_BOUGHT_SHOP_ITEM_NUM,
			GlobalDef.UserPro.PRO_ADS_DATA,
		};
		for (int i = 0; i < strInfo.Length; ++i) {
			ValueString dataInt = new ValueString();
			int index = (int)strInfo[i];
			dataInt.key = UserDataDef.UserProName[index];
			dataInt.value = PlayerPrefsX.GetString(dataInt.key);
			req.stringInfo.Add(dataInt);
		}

		GlobalDef.UserPro[] floatInfo = {
			//float data
			GlobalDef.UserPro.PRO_ENDLESS_COSTTIME,
		};
		for (int i = 0; i < floatInfo.Length; ++i) {
			ValueString dataInt = new ValueString();
			int index = (int)floatInfo[i];
			dataInt.key = UserDataDef.UserProName[index];
			dataInt.value = PlayerPrefsX.GetFloat(dataInt.key).ToString();
			req.stringInfo.Add(dataInt);
		}

		int[,] multiControl = {
			//role array
			{(int)GlobalDef.UserPro.PRO_FORMULAS, 0, PROTO_BUFF_INTARRAY},
			{(int)GlobalDef.UserPro.PRO_GENERAL, 0, PROTO_BUFF_INTARRAY},
			{(int)GlobalDef.UserPro.PRO_ROLES_MOREDATA, 1, PROTO_BUFF_INTARRAY}
		};

		for (int i = 0; i < multiControl.Length / 3; ++i) {
			int j = multiControl[i, 1];
			for (; ; ) {
				var key = UserDataDef.UserProName[multiControl[i, 0]] + j;
				if (!PlayerPrefsX.hasKey(key)) {
					break;
				}
				int mode = multiControl[i, 2];
				if (mode == PROTO_BUFF_INTARRAY) {
					ValueArray dataInt = new ValueArray();
					dataInt.key = key;
					int[] data = PlayerPrefsX.GetIntArray(dataInt.key);
					for (int v = 0; v < data.Length; ++v) {
						dataInt.value.Add(data[v]);
					}
					req.arrayInfo.Add(dataInt);
				} else if (mode == PROTO_BUFF_INT) {
					ValueInt dataInt = new ValueInt();
					dataInt.key = key;
					dataInt.value = PlayerPrefsX.GetInt(dataInt.key);
					req.intInfo.Add(dataInt);
				}
				j++;
			}
		}
		//--礼包代码
		string statusKey = UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_GIFT_BAG] + GiftBagDataManager.giftArrayKey;
		if (PlayerPrefsX.hasKey(statusKey)) {
			ValueArray dataArray = new ValueArray();
			dataArray.key = statusKey;
			int[] datas = PlayerPrefsX.GetIntArray(statusKey);
			req.arrayInfo.Add(dataArray);
			//--读取前缀
			string head = UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_GIFT_BAG];
			for (int i = 0; i < datas.Length; ++i) {
				dataArray.value.Add(datas[i]);
				string key = head + datas[i];
				if (PlayerPrefsX.hasKey(key)) {
					ValueInt dataInt = new ValueInt();
					dataInt.key = key;
					dataInt.value = PlayerPrefsX.GetInt(key);
					req.intInfo.Add(dataInt);
				}
			}
		}

		string[] NotArrayKeys = {
			UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_GIFT_BAG] + GlobalData.PAY_ID_LEVEL_GIFT_BAG,
		};
		foreach (string key in NotArrayKeys) {
			if (PlayerPrefsX.hasKey(key)) {
				ValueInt dataInt = new ValueInt();
				dataInt.key = key;
				dataInt.value = PlayerPrefsX.GetInt(key);
				req.intInfo.Add(dataInt);
			}
		}
		int[] ids2 = StaticLevel_gift.Instance().allID;
		string head2 = UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_GIFT_BAG] +
					   GlobalData.PAY_ID_LEVEL_GIFT_BAG + "level";
		for (int i = 0; i < ids2.Length; ++i) {
			ValueInt dataInt = new ValueInt();
			dataInt.key = head2 + ids2[i];
			dataInt.value = PlayerPrefsX.GetInt(dataInt.key);
			req.intInfo.Add(dataInt);
		}

		GlobalData.isSaveData = true;
		DebugLogSendMessage("/infoUpdate", req.token);
		VitHttpScript.GetInstance().request(httpHost + "/infoUpdate", req, 20007);
		ShowTip();
		Debug.Log("updateUserInfo End");
		return 1;
	}

	public static int getUserInfo(string token) {
		var req = new MsgInfoGetReq();
		req.token = token;
		req.version = ChannelMgr.GetInstance().versionName;
		req.deviceid = GlobalFunc.getDeviceID();
		DebugLogSendMessage("/infoGet", req.token);
		VitHttpScript.GetInstance().request(httpHost + "/infoGet", req, 20005);
		return 1;
	}

	public static int onUpdateUserInfo(MsgInfoUpdateRep rep) {
		HideTip();
		GlobalData.isSaveData = false;
		if (!GlobalData.bLoginEnterGame) {
			UITipManager.instance.ShowNormal("Tip_SaveDataSuccess");
		}
		if (isUnlockAccount) {
			isUnlockAccount = false;
			unlockAccount();
		}
		return 1;
	}

	#region 存储 读档检测
	public static int CheckUserInfoUpload() {
		ShowTip();
		var req = new MsgInfoUploadCheckReq();
		req.token = UserData.instance.token;
		req.deviceid = GlobalFunc.getDeviceID();
		req.version = ChannelMgr.GetInstance().versionName;		
		req.level = UserData.instance.level;
		req.vip = (int)UserData.instance.vipLevel;
		DebugLogSendMessage("/infoUploadCheck", req.token);
		VitHttpScript.GetInstance().request(httpHost + "/infoUploadCheck", req, 20056);
		return 1;
	}

	public static int OnCheckUserInfoUpload(MsgInfoUploadCheckRep rep) {
		if (rep.result == 1) {
			updateUserInfo();
		}
		return 1;
	}

	public static int CheckUserInfoDownload() {
		ShowTip();
		var req = new MsgInfoDownloadCheckReq();
		req.token = UserData.instance.token;
		req.deviceid = GlobalFunc.getDeviceID();
		req.version = ChannelMgr.GetInstance().versionName;
		req.level = UserData.instance.level;
		req.vip = (int)UserData.instance.vipLevel;
		DebugLogSendMessage("/infoDownloadCheck", req.token);
		VitHttpScript.GetInstance().request(httpHost + "/infoDownloadCheck", req, 20058);
		return 1;
	}

	public static int OnCheckUserInfoDownload(MsgInfoDownloadCheckRep rep) {
		HideTip();
		if (rep.result == 1) {
			if (rep.infoDownloadCount <= 0) {
				UITipManager.instance.ShowNormal("UI_TEXT_DOWNLOAD_DATA_NO_DAILY_COUNT");
			} else {
				UITipManager.instance.ShowAreYouSure(null, "UI_TEXT_USER_DATA_DOWNLOAD_WARNING", Confirm2Download, null);
			}            
		} else {
			UITipManager.instance.ShowNormal("UI_TEXT_USER_DATA_DOWNLOAD_NO_DATA");
		}
		return 1;
	}

	public static void Confirm2Download() {		
		bRestartAfterGetUserInfo = true;
		m_checkUserInfoNewToken = UserData.instance.token;
		m_checkUserInfoNewGuid = UserData.instance.guid;
		ShowTip();
		getUserInfo(UserData.instance.token);
	}
    #endregion

    public static int SendAccountCheck() {
        UITipManager.ShowWaitPanel(null, 10, "Tip_Wait_For_Checking");
        var req = new MsgAccountCheckReq();
        req.token = UserData.instance.token;
        req.version = ChannelMgr.GetInstance().versionName;
        req.channel = ChannelMgr.GetInstance().getChannelId();
        req.uid = (int)UserData.instance.guid;
        req.level = UserData.instance.level;
        DebugLogSendMessage("/accountCheck", req.token);
        VitHttpScript.GetInstance().request(httpHost + "/accountCheck", req, 20060);
        return 1;
    }

    public static int OnAccountCheck(MsgAccountCheckRep rep) {
        HideTip();
        if (rep.result == 1) {
            SendCommonRequest();
        } else {
            UITipManager.instance.ShowNormal("TIP_ACCOUNT_CHECK_WARNNING", SendCommonRequest);
        }     
        return 1;
    }

	#region 存储 登入 切换 绑定 解绑
	private static void hideAccWindow() {
		AccountManager.instance.hide("AccountLogin");
		AccountManager.instance.show("Account", true);
	}

	public static int onGetUserInfo(MsgInfoGetRep rep) {
		HideTip();
		if (bRestartAfterGetUserInfo) {
			if (rep.result == 0) {
				bRestartAfterGetUserInfo = false;
				return 0;
			}
			PlayerPrefsX.DeleteAll();
			PlayerPrefsX.Save();
			FortressTaskManager.instance.StopTaskTimer();
			MonoInstancePool.ResetAllInstance();
			UserData.instance.token = m_checkUserInfoNewToken;
			UserData.instance.guid = m_checkUserInfoNewGuid;
		}
		UnityEngine.Debug.Log("onGetUserInfo result : " + rep.result);
		if (rep.result == 0) {
			isLogin = false;
			string url = rep.url;
			if (loginHost == LOCAL_TEST_LOGIN_HOST) {
				url = LOCAL_TEST_UNLOCK_URL;
			}
			UserData.instance.unLockUrl = url;
			//----重置本地账号值
			UserData.instance.email = string.Empty;
			UserData.instance.passWord = string.Empty;
			UserData.instance.guid = 0;
			PlayerPrefsX.SetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_EXIST_LOCAL_ACCOUNT], 0);
			PlayerPrefsX.SetString(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_EMAIL], UserData.instance.email);
			PlayerPrefsX.SetString(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_PASSWORD], UserData.instance.passWord);
			PlayerPrefsX.SetString(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_GUID], UserData.instance.guid.ToString());

			SafeGameObject.SetActiveSafe((LoginUI.instance.pnlTips).gameObject, true);

			string msg = TextDataManager.GetText("Tip_NeedUnlockDevice") + url;
			UITipManager.instance.showUnLockTipPanel(msg, hideAccWindow);
			return 0;
		}
		if (rep.result == 1) {
			for (int i = 0; i < rep.arrayInfo.Count; ++i) {
				ValueArray dataInt = rep.arrayInfo[i];
				PlayerPrefsX.SetIntArray(dataInt.key, dataInt.value.ToArray());
				UnityEngine.Debug.Log("pull int array data key:" + dataInt.key + " == value:" + dataInt.value.ToArray() +
									  " len:" + dataInt.value.ToArray().Length);
			}

			for (int i = 0; i < rep.boolAryInfo.Count; ++i) {
				ValueBoolAry dataInt = rep.boolAryInfo[i];
				PlayerPrefsX.SetBoolArray(dataInt.key, dataInt.value.ToArray());
				UnityEngine.Debug.Log("pull bool array data key:" + dataInt.key + " == value:" + dataInt.value.ToArray() +
									  " len:" + dataInt.value.ToArray().Length);
			}

			for (int i = 0; i < rep.strAryInfo.Count; ++i) {
				ValueStringAry dataInt = rep.strAryInfo[i];
				PlayerPrefsX.SetStringArray(dataInt.key, dataInt.value.ToArray());
				UnityEngine.Debug.Log("pull string array data key:" + dataInt.key + " == value:" + dataInt.value.ToArray() +
									  " len:" + dataInt.value.ToArray().Length);
			}

			for (int i = 0; i < rep.intInfo.Count; ++i) {
				ValueInt dataInt = rep.intInfo[i];
				PlayerPrefsX.SetInt(dataInt.key, dataInt.value);
				UnityEngine.Debug.Log("pull int data key:" + dataInt.key + " ==value:" + dataInt.value);
			}

			for (int i = 0; i < rep.boolInfo.Count; ++i) {
				ValueBool dataInt = rep.boolInfo[i];
				PlayerPrefsX.SetBool(dataInt.key, dataInt.value);
				UnityEngine.Debug.Log("pull bool data key:" + dataInt.key + " ==value:" + dataInt.value);
			}

			for (int i = 0; i < rep.stringInfo.Count; ++i) {
				ValueString dataInt = rep.stringInfo[i];
				bool isFloat = false;
				GlobalDef.UserPro[] floatInfo = {
					//float data
					GlobalDef.UserPro.PRO_ENDLESS_COSTTIME,
				};
				for (int j = 0; j < floatInfo.Length; ++j) {
					int index = (int)floatInfo[j];
					string key = UserDataDef.UserProName[index];
					if (key == dataInt.key) {
						float value = float.Parse(dataInt.value);
						PlayerPrefsX.SetFloat(dataInt.key, value);
						UnityEngine.Debug.Log("pull float data key:" + dataInt.key + " ==value:" + dataInt.value);
						isFloat = true;
						break;
					}
				}
				if (isFloat) {
					continue;
				}

				PlayerPrefsX.SetString(dataInt.key, dataInt.value);
				UnityEngine.Debug.Log("pull string data key:" + dataInt.key + " ==value:" + dataInt.value);
			}
			LocalData.instance().saveEmailAndPassword();
			PlayerPrefsX.Save();

			//--hide login window           
			GlobalData.isLogin = false;
			AccountManager.instance.closePanel("AccountLogin");
			AccountManager.instance.closePanel("Account");
		}
				LocalData.instance().readData(true);

		//----每次取数据成功之后 +1 
		UserData.AddDailyDownloadUserDataCount();

		if (bRestartAfterGetUserInfo) {
			bRestartAfterGetUserInfo = false;
#if !UNITY_EDITOR
            sendShopVersionRequest();
			SceneCtrl.ToMenu();
#endif
		}
		return 1;
	}

	public static int switchAccount(string oldToken) {
		var req = new MsgAccountShiftReq();
		req.oldToken = oldToken;
		req.token = UserData.instance.token;
		req.version = ChannelMgr.GetInstance().versionName;
		DebugLogSendMessage("/accountShift", req.token);
		VitHttpScript.GetInstance().request(httpHost + "/accountShift", req, 20001);
		return 1;
	}
    

    public static int onSwitchAccount(MsgAccountShiftRep rep) {
		Debug.Log("onSwitchAccount" + rep.result);
		if (rep.result) {
			LocalData.instance().saveGuidAndToken();
			updateUserInfo();
		}
		else {
			UITipManager.instance.ShowNormal("Tip_SwitchAccountFailed");
		}
		SendCommonRequest();
		HideTip();
		return 1;
	}

	public static int lockAccount() {
		var req = new MsgAccountBindReq();
		req.token = UserData.instance.token;
		req.version = ChannelMgr.GetInstance().versionName;
		req.deviceid = GlobalFunc.getDeviceID();
		DebugLogSendMessage("/accountBind", req.token);
		VitHttpScript.GetInstance().request(httpHost + "/accountBind", req, 20011);
		return 1;
	}

	public static int onLockAccount(MsgAccountBindRep rep) {
		Debug.Log("onLockAccount:" + rep.result);
		return 1;
	}

	public static int unlockAccount() {
		var req = new MsgAccountClearReq();
		req.token = UserData.instance.token;
		req.version = ChannelMgr.GetInstance().versionName;
		req.deviceid = GlobalFunc.getDeviceID();
		DebugLogSendMessage("/accountClear", req.token);
		VitHttpScript.GetInstance().request(httpHost + "/accountClear", req, 20003);
		ShowTip();
		GlobalData.isUnlock = true;
		return 1;
	}

	public static int onUnlockAccount(MsgAccountClearRep rep) {
		GlobalData.isUnlock = false;
		Debug.Log("onUnlockAccount:" + rep.result);
		if (rep.result) {
			HeroManager.instance.clear();
			HeroManager.instance.setMainHero(null);
			PlayerPrefsX.DeleteAll();
			PlayerPrefsX.Save();

			AccountManager.instance.closePanel("AccountUnlock");
			Application.Quit();
		}
		else {
			UITipManager.instance.ShowNormal("Tip_UnlockAccountFailed");
		}
		HideTip();
		return 1;
	}
	#endregion

	#region login

	public static void loginGuest() {
		ShowTip();
		Dictionary<string, string> info = new Dictionary<string, string>();
		string deviceId = GlobalFunc.getDeviceID();
		info.Add("gameid", GlobalData.GAME_ID);
		info.Add("deviceid", deviceId);
		VitHttpScript.GetInstance().request(loginHost + "/api/user/guest", info, loginGuestCallback2, null);
	}

	public static void loginGuestCallback(LitJson.JSONNode args) {
		Debug.Log("login guest call back");
		isLogin = false;
		LitJson.JSONClass account = args["account"].AsObject;
		string token = account["token"].ToString();
		long guid = UserData.instance.guid;
		long newGuid = account["uid"].AsInt;

		if (guid != newGuid) {
			getUserInfo(token);
		} else {
			updateUserInfo();
		}

		Debug.Log("uid:" + newGuid);
		UserData.instance.token = token;
		UserData.instance.guid = newGuid;
		LocalData.instance().saveGuidAndToken();
		if (UserData.instance.userName == string.Empty) {
			UserData.instance.userName = (string)account["uid"];
			LocalData.instance().saveDataByType(GlobalDef.UserPro.PRO_USERNAME);
		}
		SendCommonRequest();
	}

	public static void loginGuestCallback2(LitJson.JSONNode args) {
		Debug.Log("login guest 2 call back");
		isLogin = false;
		LitJson.JSONClass account = args["account"].AsObject;
		string token = account["token"].ToString();
		long newGuid = account["uid"].AsInt;

		Debug.Log("uid:" + newGuid);
		UserData.instance.token = token;
		UserData.instance.guid = newGuid;
		LocalData.instance().saveGuidAndToken();
		if (UserData.instance.userName == string.Empty) {
			UserData.instance.userName = (string)account["uid"];
			LocalData.instance().saveDataByType(GlobalDef.UserPro.PRO_USERNAME);
		}
		if (GlobalData.bUseAccountCheck) {
            SendAccountCheck();
		}
		else {
            SendCommonRequest();
        }
		LoginUI.RefreshInfo();
	}

	public static void loginCallback(LitJson.JSONNode args) {
		Debug.Log("login call back");
		LitJson.JSONClass account = args["account"].AsObject;
		UserData.instance.token = account["token"].ToString();
		isLogin = true;
		UserData.instance.guid = account["uid"].AsInt;
		Debug.Log("uid:" + UserData.instance.guid);
		PlayerPrefsX.SetString(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_TOKEN], UserData.instance.token);
		PlayerPrefsX.SetString(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_GUID], UserData.instance.guid.ToString());
		if (UserData.instance.userName == string.Empty) {
			UserData.instance.userName = (string)account["uid"];
			LocalData.instance().saveDataByType(GlobalDef.UserPro.PRO_USERNAME);
		}
		SendCommonRequest();
	}

	public static void checkEmailCallback(LitJson.JSONNode args) {
		bool exsit = args["result"].AsBool;
		Debug.Log("checkEmailCallback:" + exsit);
		if (exsit) {
			register(UserData.instance.email, UserData.instance.passWord);
		} else {
			UITipManager.instance.ShowNormal("Tip_EmailUsed");
		}
	}

	public static void registerCallback(LitJson.JSONNode args) {
		Debug.Log("register callback");
		string oldtoken = UserData.instance.token;
		LitJson.JSONClass account = args["account"].AsObject;
		UserData.instance.guid = account["uid"].AsInt;
		UserData.instance.token = account["token"].ToString();
		isLogin = true;
		Debug.Log("registerCallback uid:" + UserData.instance.guid);
		LocalData.instance().saveEmailAndPassword();
		LocalData.instance().saveGuidAndToken();
		if (oldtoken.Length > 0) {
			switchAccount(oldtoken);
		}
		else {
			lockAccount();
		}
		AccountManager.instance.closePanel("AccountLogin");
		AccountManager.instance.closePanel("Account");
		UITipManager.instance.ShowNormal("Tip_RigestSuccess");
	}

	public static void loginHandler(LitJson.JSONNode args) {
		LitJson.JSONClass account = args["account"].AsObject;
		UserData.instance.token = account["token"].ToString();
		isLogin = true;
		UserData.instance.guid = account["uid"].AsInt;
		Debug.Log("loginHandler uid:" + UserData.instance.guid);
		LocalData.instance().saveGuidAndToken();
		//======变更游戏数据相关 start==========
		if (GlobalData.isLogin) {
			getUserInfo(UserData.instance.token);
		} else if (!GlobalData.isLogin) {
			updateUserInfo();
		} else if (GlobalData.isSaveData) {
			updateUserInfo();
		} else if (GlobalData.isUnlock) {
			unlockAccount();
		}
		//======变更游戏数据相关 end==========
		SendCommonRequest();
	}
	#endregion
	#endregion

	#region 礼包
	public static int sendGiftBagRequest() {
		var req = new MsgGiftListReq();
		req.token = UserData.instance.token;
		req.version = ChannelMgr.GetInstance().versionName;
		req.channel = ChannelMgr.GetInstance().getChannelId();
		req.language = TextDataManager.GetLanguage();
		req.payCountry = TextDataManager.PayCountry;
		DebugLogSendMessage("/giftList", req.token);
		VitHttpScript.GetInstance().request(httpHost + "/giftList", req, 10100);
		return 1;
	}

	public static int onGetGiftBagData(MsgGiftListRep rep) {
		GiftBagDataManager.instance.GetData(rep);
		ShopManager.instance.LoadGiftData();
		return 1;
	}
	#endregion

	#region 商店
	public static int sendShopVersionRequest() {
		var req = new MsgShopVersionReq();
		req.channel = ChannelMgr.GetInstance().getChannelId();
		req.version = ChannelMgr.GetInstance().versionName;
		VitHttpScript.GetInstance().request(httpHost + "/shopVersion", req, 10105);
		return 1;
	}

	public static int onGetShopVersion(MsgShopVersionRep rep) {
		bool isNeedUpdate = false;
		isNeedUpdate = ShopManager.instance.CheckShopVersion(GlobalDef.ShopIndex.SHORTMSG, rep.note);
		if (isNeedUpdate) {
			ShopManager.instance.requestNoteVersion = rep.note;
			sendShopDataRequest(GlobalDef.ShopIndex.SHORTMSG);
		}

		isNeedUpdate = ShopManager.instance.CheckShopVersion(GlobalDef.ShopIndex.PREFERENTIAL, rep.shop);
		if (isNeedUpdate) {
			ShopManager.instance.requestShopVersion = rep.shop;
			sendShopDataRequest(GlobalDef.ShopIndex.PREFERENTIAL);
		}
		return 1;
	}

	public static int sendShopDataRequest(GlobalDef.ShopIndex payType) {
		var req = new MsgShopReq();
		req.channel = ChannelMgr.GetInstance().getChannelId();
		req.version = ChannelMgr.GetInstance().versionName;
		req.type = (int)payType;
		req.language = TextDataManager.GetLanguage();
		req.payCountry = TextDataManager.PayCountry;
		VitHttpScript.GetInstance().request(httpHost + "/shop", req, 10107);
		return 1;
	}

	public static int onGetShopData(MsgShopRep rep) {
		ShopManager.instance.GetDataFromNet(rep.type, rep.shopList);
		return 1;
	}
	#endregion

	#region 统计
	public static int sendStatisticsRequest() {
		var req = new MsgUserMonitorReq();
		req.uid = (int)UserData.instance.guid;
		req.token = UserData.instance.token;
		req.version = ChannelMgr.GetInstance().versionName;
		req.deviceid = GlobalFunc.getDeviceID();
		req.channel = ChannelMgr.GetInstance().getChannelId();
		Dictionary<string, int> intInfo = new Dictionary<string, int>() {
			//int data
			{"userName", 3},
			{"mainHero", 1},
			{"gold", 0},
			{"diamond", 0},
			{"level", 0},
			{"vipLevel", 0},
			{"dungeon_last_id", 3},
			{"dungeon_star_award", 0},
			{"special_dungeon_last_id", 3},
			{"pro_endLess_step", 0},
			{"endless_highscore", 0},
			{"endless_monsterkills", 0},
			{"endless_bosskills", 0},
			{"buy_god_equip_1", 0},
			{"buy_god_equip_2", 0},
		};


		foreach (var it in intInfo) {
			string key = it.Key;
			int type = it.Value;
			if (type == 0) {
				var dataInt = new ValueInt();
				dataInt.key = key;
				dataInt.value = PlayerPrefsX.GetInt(key);
				req.intInfo.Add(dataInt);
			} else if (type == 1) {
				ValueArray dataArray = new ValueArray();
				dataArray.key = key;
				int[] datas = PlayerPrefsX.GetIntArray(key);
				for (var i = 0; i < datas.Length; ++i) {
					dataArray.value.Add(datas[i]);
				}
				req.arrayInfo.Add(dataArray);
			} else if (type == 3) {
				var dataInt = new ValueString();
				dataInt.key = key;
				dataInt.value = PlayerPrefsX.GetString(key, string.Empty);
				req.stringInfo.Add(dataInt);
			}
		}

		//KM Data
		foreach (UDStatistics.DataKey item in KMTools.EnumConvertArray<UDStatistics.DataKey>()) {
			string name = item.ToString();
			int value = UDStatistics.GetValue(item);
			var dataInt = new ValueInt();
			dataInt.key = name;
			dataInt.value = value;
			req.intInfo.Add(dataInt);
		}

		string userPayInfo = UDStatistics.instance.GetPayJson();
		if (userPayInfo != string.Empty) {
			var cdNetValue = new ValueObject();
			cdNetValue.key = "UserPayInfo";
			cdNetValue.value = userPayInfo;
			req.objInfo.Add(cdNetValue);
		}

		string userIOSPrePayInfo = UDStatistics.instance.GetPrePayJson();
		if (userIOSPrePayInfo != string.Empty) {
			var cdNetValue = new ValueObject();
			cdNetValue.key = "UserIOSPrePayInfo";
			cdNetValue.value = userIOSPrePayInfo;
			req.objInfo.Add(cdNetValue);
		}
        
		DebugLogSendMessage("/userMonitor", req.token);
		VitHttpScript.GetInstance().request(httpHost + "/userMonitor", req, 20013);
		return 1;
	}

	public static int onStatistic(MsgUserMonitorRep rep) {
		int version = rep.version;
		if (version != UserData.instance.statisticVersion) {
			UserData.instance.statisticVersion = version;
			sendUpdateConfigRequest();
		}

		return 1;
	}

	public static int sendUpdateConfigRequest() {
        return 0;
	}

	public static int onUpdateConfig(MsgMonitorConfigRep rep) {
		string json = rep.config;
		JSONNode conf = JSON.Parse(json);
		JSONArray userObjs = conf.AsArray;
		if (userObjs != null) {
			for (int i = 0; i < userObjs.Count; ++i) {
				JSONClass userObj = userObjs[i].AsObject;
			}
		}
		return 1;
	}
	#endregion

	#region 提示
	public static int sendNotificationRequest(bool show = false) {
		var req = new MsgNoticesReq();
		req.channel = ChannelMgr.GetInstance().getChannelId();
		req.version = ChannelMgr.GetInstance().versionName;
		VitHttpScript.GetInstance().request(httpHost + "/notices", req, 10103, show);
		UINotice.showNotice = show;
		return 1;
	}

	public static int onNotificationReply(MsgNoticesRep rep) {
		UINotice.noticeContent = rep.notices;
		UINotice.noticeTime = rep.time;
		if (UINotice.showNotice) {
			UIManager.instance.show("NoticePanel", true);
			PlayerPrefsX.SetString("NoticeTime", rep.time);
		} else if (MainMenuManager.instance != null) {
			if (!PlayerPrefsX.hasKey("NoticeTime") || PlayerPrefsX.GetString("NoticeTime", string.Empty) != rep.time) {
				MainMenuManager.instance.setNewMsg(36, UINotice.isNew);
			}
		}
		return 1;
	}
	#endregion

	#region 用户付费途径
	public static void SendGetUserPayWaysRequest() {
		string deviceId = AndroidScript.instance.getBIDeviceId();
		if (string.IsNullOrEmpty(deviceId)) { //In UnitytTest may return nothing
			return;
		}
		string buildString = "devid=" + deviceId;
		Debuger.Log(buildString);
		string signString = buildString + "&fishingjoy_secret_key=" + fishingjoy_secret_key;
		string md5Result = PlayerPrefsX.Md5Sum(signString);
		string reqString = buildString + "&sign=" + md5Result.ToLower();

		string reqUrl = "http://203.0.113.20:8085/buyu.php?";
		reqUrl += reqString;
		Debuger.Log(reqUrl);
		VitHttpScript.GetInstance().httpGet(reqUrl, OnGetUserPayWays, false);
	}

	public static void OnGetUserPayWays(LitJson.JSONNode args) {
		Debuger.Log(args.ToString());
		ShopManager.instance.ParseUserPayWays(args);
		
	}
	#endregion

	#region PVP
	public static void SendGetPVPListReq() {
		ShowTip();
		var req = new MsgGetPVPListReq();
		req.token = MonoInstancePool.getInstance<UserData>().token;
		req.version = ChannelMgr.GetInstance().versionName;
		req.name = MonoInstancePool.getInstance<UserData>().userName;
		req.fightPower = MonoInstancePool.getInstance<HeroManager>().getMainHero().calcFight();
		req.vip = (int)UserData.instance.vipLevel;
		req.head = HeadSetting.instance.myHeadIconId;
		req.frame = HeadSetting.instance.myHeadFrameId;
		req.selfData = PVPRankData._instance.getData(MonoInstancePool.getInstance<HeroManager>().getMainHero(), 1);
		req.generalData = PVPRankData._instance.getData(MonoInstancePool.getInstance<HeroManager>().getGeneralHero(), 2);
		FashionData fashionData = FashionManager.instance.GetCurDressedFashion();
		if (fashionData == null) {
			req.fashion = 0;
		} else {
			req.fashion = (int)fashionData.templateID;
		}

		DebugLogSendMessage("/getPVP", req.token);
		VitHttpScript.GetInstance().request(httpHost + "/getPVP", req, 20017);
	}

	public static int OnGetPVPListRep(MsgGetPVPListRep rep) {
		HideTip();
		PVPRankData._instance.decodeList(rep);
		UIManager.instance.hideAll();
		UIManager.instance.show("PVP_UI", true);

		for (int i = 0; i < rep.pars.Count; ++i) {
			int key = rep.pars[i].key;
			int value = rep.pars[i].value;
			HeroManager.SetPVPFormulaParam(key, value);
		}
		return 1;
	}

	public static void SendStartPVPFightReq(int other_guid) {
		ShowTip();
		var req = new MsgStartFightReq();
		req.token = MonoInstancePool.getInstance<UserData>().token;
		req.version = ChannelMgr.GetInstance().versionName;
		req.other_guid = other_guid;
		DebugLogSendMessage("/startPVPFighting", req.token);
		VitHttpScript.GetInstance().request(httpHost + "/startPVPFighting", req, 20019);
	}

	public static int OnStartPVPFightRep(MsgStartFightRep rep) {
		HideTip();

		var enemy = PVPRankData._instance.decodeHeroData(rep.hero, enCharacterType.CHAR_TYPE_ENEMY_PLAYER);
		var generalEnemy = PVPRankData._instance.decodeHeroData(rep.generalHero, enCharacterType.CHAR_TYPE_ENEMY_ATTENDANT);
		enemy.general = generalEnemy;
		generalEnemy.refreshProperty();
		enemy.refreshProperty();
		enemy.refreshCurProperty();
		generalEnemy.refreshCurProperty();
		PVPManager.instance.SetData(enemy, generalEnemy, 0);

		PVPRankData._instance.fightTimes--;

		PVPUIManager._instance.times.text = "" + PVPRankData._instance.fightTimes + "/5";
		PlayerPrefsX.SetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_PVP_FIGHT_TIMES],
			PVPRankData._instance.fightTimes);
		SceneCtrl.ToPVP();
		return 1;
	}

	public static void SendEndFightReq(bool res) {
		ShowTip();
		var req = new MsgEndFightReq();
		req.token = UserData.instance.token;
		req.version = ChannelMgr.GetInstance().versionName;
		if (res) {
			req.res = 1;
		} else {
			req.res = 0;
		}
		DebugLogSendMessage("/endPVPFighting", req.token);
		VitHttpScript.GetInstance().request(httpHost + "/endPVPFighting", req, 20021);
	}

	public static int OnEndPVPFightRep(MsgEndFightRep rep) {
		if (PVPRankData._instance == true) {
			PVPRankData._instance.decodeList(rep);
		}
		HideTip();
		if (PVPUILevelUP._instance != null) {
			PVPUILevelUP._instance.init(true, 0, 0);
		}

		return 1;
	}
	#endregion

	#region Arcade
	public static void SendGetArcadeRankReq() {
		ShowTip();
		var req = new MsgArcadeRankReq();
		req.token = UserData.instance.token;
		req.version = ChannelMgr.GetInstance().versionName;
		req.vip = (int)UserData.instance.vipLevel;
		req.name = UserData.instance.userName;
		DebugLogSendMessage("/arcadeRank", req.token);
		VitHttpScript.GetInstance().request(httpHost + "/arcadeRank", req, 20050);
	}

	public static int OnGetArcadeRankRep(MsgArcadeRankRep rep) {
		HideTip();
		ArcadeRankManager.Instance().ParseNetData(rep);
		if (ArcadeRankManager.Instance().bEnterArcadeUI) {
			ArcadeRankManager.Instance().bEnterArcadeUI = false;
			UIManager.instance.show("UI_JieJiManager");
		}
		return 1;
	}
	#endregion
	#region dailyTimeStamp
	public static void SendDailyTimeStampReq() {
		isCardInfo = true;
		MsgCardReq req = new MsgCardReq();
		req.token = UserData.instance.token;
		req.version = ChannelMgr.GetInstance().versionName;
		req.uid = (int)UserData.instance.guid;
		DebugLogSendMessage("/cardInfo", req.token);
		VitHttpScript.GetInstance().request(httpHost + "/cardInfo", req, 10017);
	}

	public static int OnDailyTimeStampRep(MsgCardRep rep) {
		isCardInfo = false;
		UserData.instance.UpdateLocalDailyTimeStamp();
		bool isNeedRefresh = rep.refreshed == 0;
		if (isNeedRefresh) {
			UserData.instance.RefreshDailyTimeStamp();
		}
		return 1;
	}
	#endregion

	public static void SetGameServer(string serverIp) {
		httpHost = serverIp;
	}

	public static void SetLoginServer(string serverIp) {
		loginHost = serverIp;
	}

	#region Month Card
	public static void SendGetDiamondCardInfoReq() {
		//服务器已有处理机制，尽可能获取数据
		if (DiamondCardManager.instance.bOpenUI) {
			ShowTip();
		}
		var req = new MsgGetMonthCardsReq();
		req.token = UserData.instance.token;
		req.version = ChannelMgr.GetInstance().versionName;
		DebugLogSendMessage("/getMonthCard", req.token);
		VitHttpScript.GetInstance().request(httpHost + "/getMonthCard", req, 20025);
	}

	public static int OnGetDiamondCardInfoRep(MsgGetMonthCardsRep rep) {
		DiamondCardManager.instance.bBtnDirty = true;
		DiamondCardManager.instance.bMainUIDirty = true;
		//设置月卡信息   先设置再UI操作
		for (int i = 0; i < rep.cards.Count; ++i) {
			MonthCard cardData = rep.cards[i];
			DiamondCardManager.instance.SetData(cardData);
		}
		//打开和关闭UI      
		if (DiamondCardManager.instance.bOpenUI) {
			HideTip();
			DiamondCardManager.instance.bOpenUI = false;
			FuncWindowControl.Show(GlobalDef.UIState.UI_DIAMOND_CARD);
		}
		return 1;
	}

	public static void SendBuyDiamondCardReq(GlobalDef.DiamondCardType _type) {
		ShowTip();
		var req = new MsgBuyMonthCardReq();
		req.token = UserData.instance.token;
		req.version = ChannelMgr.GetInstance().versionName;
		req.type = (int)_type;
		DebugLogSendMessage("/buyMonthCard", req.token);
		VitHttpScript.GetInstance().request(httpHost + "/buyMonthCard", req, 20027);
	}

	public static int OnBuyDiamondCardRep(MsgBuyMonthCardRep rep) {
		HideTip();
		DiamondCardManager.instance.bBtnDirty = true;
		DiamondCardManager.instance.bMainUIDirty = true;
		//设置月卡信息   先设置再UI操作
		MonthCard cardData = rep.cardInfo;
		DiamondCardManager.instance.SetData(cardData);
		//钻石消耗  下单前 已经计算在内了 故不需要
		int buyCardType = cardData.cardType;
		DiamondCardManager.instance.BuySuccess_ServerCallBack(buyCardType);
		return 1;
	}

	public static void SendDailyTakeDiamondCardReq(GlobalDef.DiamondCardType _type) {
		ShowTip();
		var req = new MsgBuyMonthCardReq();
		req.token = UserData.instance.token;
		req.version = ChannelMgr.GetInstance().versionName;
		req.type = (int)_type;
		DebugLogSendMessage("/takeMonthCardGift", req.token);
		VitHttpScript.GetInstance().request(httpHost + "/takeMonthCardGift", req, 20029);
	}

	public static int OnDailyTakeDiamondCardRep(MsgTakeMonthCardGiftRep rep) {
		HideTip();
		DiamondCardManager.instance.bBtnDirty = true;
		DiamondCardManager.instance.bMainUIDirty = true;
		//设置月卡信息   先设置再UI操作
		MonthCard cardData = rep.cardInfo;
		DiamondCardManager.instance.SetData(cardData);
		int takeCardType = cardData.cardType;
		DiamondCardManager.instance.TakeDaily_ServerCallBack(takeCardType);
		return 1;
	}
	#endregion

	#region 充值记录
	public static void SendPayRecord(string _payType, string _goodsId, string _goodsName, float money) {
		var req = new MsgPayRecordReq();
		req.token = UserData.instance.token;
		req.version = ChannelMgr.GetInstance().versionName;
		req.channel = ChannelMgr.GetInstance().getChannelId();
		req.payType = _payType;
		req.orderId = GlobalFunc.getNowTimestampMilliseconds().ToString();
		req.goodsId = _goodsId;
		req.name = _goodsName;
		req.money = money;
		req.vip = (int)UserData.instance.vipLevel;
		DebugLogSendMessage("/payInfo", req.token);
		VitHttpScript.GetInstance().request(httpHost + "/payInfo", req, 20031);
	}

	public static int OnPayRecordRep(MsgPayRecordRep rep) {
		return 1;
	}
	#endregion

	#region 意见反馈
	public static void SendFeedback(int type, string content) {
		Debug.Log("send feedback");
		var req = new MsgContactReq();
		req.token = UserData.instance.token;

		ChannelMgr cm = ChannelMgr.GetInstance();
		req.channel = cm.getChannelId();
		req.version = cm.versionName;
		req.device = SystemInfo.deviceName;
		req.OSName = SystemInfo.operatingSystem;
		req.OSVersion = SystemInfo.operatingSystem;
		req.resolution = Screen.width + "x" + Screen.height;
		req.type = type;
		req.question = content;
		DebugLogSendMessage("/contact", req.token);
		VitHttpScript.GetInstance().request(httpHost + "/contact", req, 20040);
	}

	public static int OnFeedback(MsgContactRep rep) {
		Debug.Log("on feedback");
		return 1;
	}
	#endregion

	#region 搓机
	public static void SendArcadeUpdateData() {
		if (UIBattleTip.instance != null) {
			if (UIBattleTip.instance.commonTip != UITipManager.instance) {
				UITipManager.RemoveSelf();
			}
			HttpMsgHandler.isArcadeUpdate = true;
			UITipManager.ShowWaitPanel(ShowArcadeUpdateFaild);
		}
		var req = new MsgArcadeUpdateReq();
		req.token = UserData.instance.token;
		req.version = ChannelMgr.GetInstance().versionName;
		req.name = UserData.instance.userName;
		req.vip = (int)UserData.instance.vipLevel;
		req.head = HeadSetting.instance.myHeadIconId;
		req.frame = HeadSetting.instance.myHeadFrameId;
		//----
		ArcadeManager arcadeMgr = ArcadeManager.instance;
		req.score = (int)arcadeMgr.highScore;
		req.reviveCount = (int)arcadeMgr.reviveCount;
		req.dungeon = (int)arcadeMgr.dungeon;
		req.skinId = (int)arcadeMgr.skinIndex;
		req.scoreLevel = (int)arcadeMgr.scoreLevel;
		DebugLogSendMessage("/arcadeUpdate", req.token);
		VitHttpScript.GetInstance().request(httpHost + "/arcadeUpdate", req, 20052, true);
	}

	public static void ShowArcadeUpdateFaild() {
		HideTip();
		UITipManager.instance.ShowNormal("Tip_PleaseCheckNetwork", SendArcadeUpdateData, "Tip_ReUpdateArcadeData");
	}

	public static int OnArcadeUpdateDataRep(MsgArcadeUpdateRep rep) {
		HttpMsgHandler.isArcadeUpdate = false;
		HideTip();
		if (rep.result == 1) {
			ArcadeManager.instance.UploadSuccess();
		}
		return 1;
	}

	//----奖励领取
	public static void SendArcadeAwardReq() {
		MsgArcadeAwardReq req = new MsgArcadeAwardReq();
		req.token = UserData.instance.token;
		req.version = ChannelMgr.GetInstance().versionName;
		DebugLogSendMessage("/arcadeAward", req.token);
		VitHttpScript.GetInstance().request(httpHost + "/arcadeAward", req, 20054);
	}

	public static int OnArcadeAwardRep(MsgArcadeAwardRep rep) {
		Data_JiejiAwardManager.Instance().SetItems(rep.ary);
		return 1;
	}
	#endregion
	#region Android Md5

	public static void SendMd5Req() {
		if (SecurityKit.bSent) { return; }
		MsgAndroidCodeReq req = new MsgAndroidCodeReq();
		req.channel = ChannelMgr.GetInstance().getChannelId();
		req.token = UserData.instance.token;
		req.md5 = SecurityKit.GetDexMd5();
		req.version = ChannelMgr.GetInstance().versionName;
		req.packageName = ChannelMgr.GetInstance().packageName;
		req.sign = SecurityKit.GetCertMd5();
		Debug.Log("wwww is " + req.md5);
		DebugLogSendMessage("/androidCode", req.token);
		VitHttpScript.GetInstance().request(httpHost + "/androidCode", req, 30002);
		SecurityKit.bSent = true;
		UITipManager.ShowWaitPanel(null, 10, "Tip_Wait_For_Checking");
	}

	public static int OnMd5Rep(MsgAndroidCodeRep rep) {
		HideTip();
		return rep.result;
	}

	#endregion
	#region GM
	public static void SendGMReq() {
		MsgGMReq req = new MsgGMReq();
		req.token = UserData.instance.token;
		req.version = ChannelMgr.GetInstance().versionName;
		req.channel = ChannelMgr.GetInstance().getChannelId();
		DebugLogSendMessage("/gm", req.token);
		VitHttpScript.GetInstance().request(httpHost + "/gm", req, 30004);
	}

	public static int OnGMRep(MsgGMRep rep) {
		GlobalData.closeDebug = (rep.result == 1) ? 1 : 0;
		MainMenuManager.RefreshGM();
		return 1;
	}
	#endregion

	#region I4 相关玩法
	public static bool bOnI4Login = false;
	public static void SendI4LoginCheck(string paramToken) {
		bOnI4Login = true;
		UITipManager.ShowWaitPanel(ShowCheckI4LoginTimeout);
		Dictionary<string, string> info = new Dictionary<string, string>();
		string deviceId = GlobalFunc.getDeviceID();
		info.Add("gameid", GlobalData.GAME_ID);
		info.Add("platform", "aisi");
		info.Add("code", paramToken);
		VitHttpScript.GetInstance().request(loginHost + "/api/user/login", info, OnI4LoginCheck, null);
	}
	public static void ShowCheckI4LoginTimeout() {
		HideTip();
		UITipManager.instance.ShowNormal("Tip_PleaseCheckNetwork", exit);
	}

	public static void OnI4LoginCheck(LitJson.JSONNode args) {
		bOnI4Login = false;
		isLogin = true;
		HideTip();
        LitJson.JSONClass account = args["account"].AsObject;
        string token = account["token"].ToString();
        int uid = account["uid"].AsInt;
        Debug.Log("OnI4LoginCheck uid:" + uid);

        long oldguid = UserData.instance.guid;
        UserData.instance.token = token;
        UserData.instance.guid = uid;
        LocalData.instance().saveGuidAndToken();
        if (oldguid != uid) {
            UITipManager.ShowWaitPanel(I4GetUserInfoTimeout);
            PlayerPrefsX.DeleteAll();
            PlayerPrefsX.Save();
            getUserInfo(UserData.instance.token);
        }
        else {
            updateUserInfo();
        }
		SendCommonRequest();
    }

    private static void I4GetUserInfoTimeout() {
        HideTip();
        UITipManager.instance.ShowNormal("Tip_NetErrorRestart", exit);
    }

    public static void GetI4GoodsOrderReq() {
		Debug.Log("GetI4GoodsOrderReq");
		UITipManager.ShowWaitPanel(GetI4GoodsOrderReqTimeout);
		MsgAisiPayGetReq req = new MsgAisiPayGetReq();
		req.version = ChannelMgr.GetInstance().versionName;
		req.channel = ChannelMgr.GetInstance().getChannelId();
		req.token = UserData.instance.token;
		DebugLogSendMessage("/aisiGet", req.token);
		VitHttpScript.GetInstance().request(httpHost + "/aisiGet", req, 30100);
	}

	private static void GetI4GoodsOrderReqTimeout() {
        UITipManager.instance.ShowNormal("Tip_PleaseCheckNetwork");
        AsManager.instance.OnGetOrderTimeout();
    }

	public static int OnGetI4GoodsOrderRep(MsgAisiPayGetRep rep) {
		HideTip();
		AsManager.instance.OnGetOrder(rep.order);
		return 1;
	}

	public static void SendI4PayCheckReq(string _order, bool bNeedTip = true) {
		Debug.Log("SendI4PayCheckReq");
		HideTip();
		if (bNeedTip) {
			UITipManager.ShowWaitPanel(I4PayCheckTimeout, 3);
		}
		MsgAisiPayCheckReq req = new MsgAisiPayCheckReq();
		req.version = ChannelMgr.GetInstance().versionName;
		req.channel = ChannelMgr.GetInstance().getChannelId();
		req.token = UserData.instance.token;
		req.order = _order;
		DebugLogSendMessage("/aisiCheck", req.token);
		VitHttpScript.GetInstance().request(httpHost + "/aisiCheck", req, 30102);
	}

	private static void I4PayCheckTimeout() {
		AsManager.instance.CheckPayTimeout();
	}

	public static int OnI4PayCheckRep(MsgAisiPayCheckRep rep) {
		HideTip();
		if (rep.result == 1) {
			AsManager.instance.CheckPaySucceed(rep.order);
		} else {
			AsManager.instance.CheckPayFailed(rep.order);
		}
		return 1;
	}


	public static void SendPayLogReq(int cost, string name) {
		MsgPayLogReq req = new MsgPayLogReq();
		req.token = UserData.instance.token;
		req.version = ChannelMgr.GetInstance().versionName;
		req.channel = ChannelMgr.GetInstance().getChannelId();
		req.money = cost;
		req.name = name;
		req.md5 = SecurityKit.GetDexMd5();
		req.vip = (int)UserData.instance.vipLevel;
		VitHttpScript.GetInstance().request(httpHost + "/payLog", req, 30006);
	}

	public static int OnPayLogRep(MsgPayLogRep rep) {
		return rep.result;
	}
	#endregion

	public static void SendPlunderStart(int other_guid) {
		ShowTip();
		var req = new MsgPlunderStartReq();
		req.token = UserData.instance.token;
		req.version = ChannelMgr.GetInstance().versionName;
		req.channel = ChannelMgr.GetInstance().getChannelId();
		req.other_guid = other_guid;
		PVPManager.instance.SetPlunderTargetUid(other_guid);
		VitHttpScript.GetInstance().request(httpHost + "/startPlunderFighting", req, 30300);
	}

	public static int OnPlunderStart(MsgPlunderStartRep rep) {
		HideTip();
		if (rep.result == 1 && rep.underAtkCount > 0) {
            PlunderDataManager.instance.OnPlunder();
			var enemy = PVPRankData._instance.decodeHeroData(rep.hero, enCharacterType.CHAR_TYPE_ENEMY_PLAYER);
			var generalEnemy = PVPRankData._instance.decodeHeroData(rep.generalHero, enCharacterType.CHAR_TYPE_ENEMY_ATTENDANT);
			enemy.general = generalEnemy;
			generalEnemy.refreshProperty();
			enemy.refreshProperty();
			enemy.refreshCurProperty();
			generalEnemy.refreshCurProperty();
			PVPManager.instance.SetData(enemy, generalEnemy, 0);
			PVPManager.instance.SetPlunderTargetDungeon(rep.dungeonIdList.ToArray());

			SceneCtrl.ToPlunder();
		} else {
			UITipManager.instance.ShowNormal("RAVEN_STOLEN_POOR");
		}
		return rep.result;
	}

	public static void SendPlunderEnd(bool isWin) {
		var req = new MsgPlunderEndReq();
		req.token = UserData.instance.token;
		req.res = isWin ? 1 : 0;
		req.version = ChannelMgr.GetInstance().versionName;
		req.channel = ChannelMgr.GetInstance().getChannelId();
		int[] dungeonIds = PVPManager.instance.targetDungeonIds;
		for (int i = 0; i < dungeonIds.Length; ++i) {
			req.dungeonIdList.Add(dungeonIds[i]);
		}
		req.targetUid = PVPManager.instance.targetUid;
		VitHttpScript.GetInstance().request(httpHost + "/endPlunderFighting", req, 30302);
	}

	public static int OnPlunderEnd(MsgPlunderEndRep rep) {
		return rep.result;
	}

	public static void SendPlunderMatch() {
		ShowTip();
		var req = new MsgPlunderMatchListReq();
		req.token = UserData.instance.token;
		req.version = ChannelMgr.GetInstance().versionName;
		req.channel = ChannelMgr.GetInstance().getChannelId();
		req.selfData = GetSelfPlunderData();
		VitHttpScript.GetInstance().request(httpHost + "/getPlunderMatch", req, 30310);
	}

	private static PlunderPlayerData GetSelfPlunderData() {
		PlunderPlayerData plunderData = new PlunderPlayerData();
		UserData userData = UserData.instance;
		plunderData.guid = (int)userData.guid;
		plunderData.level = userData.level;
		plunderData.name = userData.userName;
		plunderData.fightPower = (int)userData.fighting;
		plunderData.selfData = PVPRankData._instance.getData(HeroManager.instance.getMainHero(), 1);
		plunderData.generalData = PVPRankData._instance.getData(HeroManager.instance.getGeneralHero(), 2);
		FashionData fashion = FashionManager.instance.GetCurDressedFashion();
		plunderData.fashion = (fashion != null) ? fashion.templateID : -1;
		plunderData.vip = (int)userData.vipLevel;
		plunderData.head = HeadSetting.instance.myHeadIconId;
		plunderData.frame = HeadSetting.instance.myHeadFrameId;
		var dongeons = DungeonDataManager.instance.GetPassedSpecialDungeons();
		plunderData.dungeonCount = dongeons.Count;
		plunderData.dungeonIdList.Clear();
		for (int i = 0; i < dongeons.Count; ++i) {
			VitServer.DungeonData dungeon = new VitServer.DungeonData();
			dungeon.id = dongeons[i];
			plunderData.dungeonIdList.Add(dungeon);
		}
		return plunderData;
	}

	public static int OnPlunderMatch(MsgPlunderMatchListRep rep) {
		HideTip();
		if (rep.result == 1) {
			PlunderDataManager.instance.ParseMatch(rep.matchList, rep.area);
			FuncWindowControl.ShowPlunder();

			for (int i = 0; i < rep.pars.Count; ++i) {
				int key = rep.pars[i].key;
				int value = rep.pars[i].value;
				HeroManager.SetPVPFormulaParam(key, value);
			}
		}
		return 1;
	}

	public static void SendPlunderEnemy() {
		ShowTip();
		var req = new MsgPlunderEnemyListReq();
		req.token = UserData.instance.token;
		req.version = ChannelMgr.GetInstance().versionName;
		req.channel = ChannelMgr.GetInstance().getChannelId();
		VitHttpScript.GetInstance().request(httpHost + "/getPlunderEnemy", req, 30312);
	}

	public static int OnPlunderEnemy(MsgPlunderEnemyListRep rep) {
		HideTip();
		if (rep.result == 1) {
			PlunderDataManager.instance.ParseEnemy(rep.enemyList);
			for (int i = 0; i < rep.pars.Count; ++i) {
				int key = rep.pars[i].key;
				int value = rep.pars[i].value;
				HeroManager.SetPVPFormulaParam(key, value);
			}
		}
		return 1;
	}

	private static EventDelegate.Callback m_plunderRecordCallBack = null;
	public static void SendPlunderRecord(EventDelegate.Callback _cb = null) {
		m_plunderRecordCallBack = _cb;
		ShowTip();
		var req = new MsgPlunderRecordReq();
		req.token = UserData.instance.token;
		req.version = ChannelMgr.GetInstance().versionName;
		req.channel = ChannelMgr.GetInstance().getChannelId();
		VitHttpScript.GetInstance().request(httpHost + "/getPlunderRecord", req, 30314);
	}

    public static int OnPlunderRecord(MsgPlunderRecordRep rep) {
        HideTip();
        if (rep.result == 1) {
            PlunderDataManager.instance.ParseRecord(rep.dataList);
        }

        if (m_plunderRecordCallBack != null) {
            m_plunderRecordCallBack();
            m_plunderRecordCallBack = null;
        }
        return 1;
    }
    private static EventDelegate.Callback m_collectionCallBack = null;
	public static void SendDungeonCollection(GlobalDef.DungeonCollectionInfoType infoType, EventDelegate.Callback _cb = null) {
        m_collectionCallBack = _cb;
        ShowTip();
		var req = new MsgDungeonCollectionReq();
		req.token = UserData.instance.token;
		req.version = ChannelMgr.GetInstance().versionName;
		req.channel = ChannelMgr.GetInstance().getChannelId();
		req.infoType = (int)infoType;
		if (infoType == GlobalDef.DungeonCollectionInfoType.GET_INFO) {
			req.selfData = GetSelfPlunderData();
		}
		VitHttpScript.GetInstance().request(httpHost + "/getDungeonCollection", req, 30316);
	}

    public static int OnDungeonCollection(MsgDungeonCollectionRep rep) {
        HideTip();
        if (rep.result == 1) {
            DungeonDataManager dataManager = DungeonDataManager.instance;
            dataManager.bDailyCollectionTaken = false;
            if (rep.infoType == 1) {                
                dataManager.bDailyCollectionTaken = (rep.collected == 1);
                dataManager.defFail = rep.defFail;
                dataManager.atkSuc = rep.atkSuc;
                dataManager.DecodeYestodayExtraCollectionData(rep.extraData_yday);
                dataManager.DecodeTodayExtraCollectionData(rep.extraData_tday);
            } else {              
                dataManager.TakeServerDungeonDailyCollection();
            }

            if(m_collectionCallBack != null) {
                m_collectionCallBack();
                m_collectionCallBack = null;
            }
		}
        return 1;
    }
}
