/*
 * Bridges the Unity game to its Android host. It calls static Java classes through
 * AndroidJavaClass for payment, quitting, redeem codes, push, ads, device ids and statistics, and
 * exposes public methods that take string arguments from the Java side. A purchase runs in two
 * halves that share the static iap_item: pay() records the request and hands a JSON-like string to
 * the Java payment interface, then PayCallBack or PayCallBackFail reads that record, logs
 * analytics and clears it. Statistics go both to the Java BI class kept in jcBI since Awake and to
 * Umeng. The Escape key is routed by the loaded scene name through callBackBtn, and quitting
 * funnels through callAndroidQuitGame, which saves, builds a player summary and dispatches by
 * channel id.
 */
using System;

using UnityEngine;
using Umeng;
using CodeStage.AntiCheat.ObscuredTypes;
using SimpleJson;

using System.Collections.Generic;

public class AndroidScript : MonoBehaviour
{
    /// <summary>
    /// Resolved through MonoInstancePool on every access rather than held in a field of this class.
    /// </summary>
    public static AndroidScript instance
    {
        get
        {
            return MonoInstancePool.getInstance<AndroidScript>();
        }
    }
    /// <summary>
    /// Pending purchase record shared by pay() and the two pay callbacks. It is static, so one
    /// purchase is tracked at a time: a second pay() before a callback replaces it, and both
    /// callbacks set it back to null when done.
    /// </summary>
    private static IapShopItem iap_item;
    /// <summary>
    /// True only on a launch where the "isFirst" preference did not yet exist; Awake sets it and
    /// writes the key, so later launches leave it false.
    /// </summary>
    public bool isFirstEnter;
    /// <summary>
    /// Loaded once in Awake from the PRO_GROWTH_GIFT preference; this class does not write it back.
    /// </summary>
    public int growthGift;
    /// <summary>
    /// Java BI wrapper created in InitStatistics, which Awake calls; both LogEvent overloads call
    /// through it, so they need Awake to have run first.
    /// </summary>
    private AndroidJavaClass jcBI;
    /// <summary>
    /// Snapshot of one purchase request. price holds the requested price before any minimum-price
    /// override in pay(), and payTime is the local time text taken when pay() ran.
    /// </summary>
    private class IapShopItem
    {
        public string goodsId = string.Empty;
        public string goodsName = string.Empty;
        public float price;
        public int amount;
        public string iap = string.Empty;
        public string cocospay = string.Empty;
        public string payTime = "0"; 
    }
    /// <summary>
    /// Scratch result for ReplaceString; pay() clears it right after use.
    /// </summary>
    private string replaceTmpString = string.Empty;
    /// <summary>
    /// Per-key price overrides read by GetProductPrice; AddProductPrice inserts or replaces
    /// entries.
    /// </summary>
    private Dictionary<string, int> iapProductPrice = new Dictionary<string, int>();
    //----------------------------------------------------
    void Awake()
    {
        // Keeps the screen from sleeping; Start sets the same value again.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        // Channel setup runs before InitStatistics because the Umeng channel id is read from
        // ChannelMgr there.
        ChannelMgr.GetInstance().init();
        // 判断是否是第一次打开游戏
        string first = PlayerPrefsX.GetString("isFirst", "NONE");

        // PlayerPrefsX returns the default "NONE" only when the key is absent, so any stored
        // value, including "NO" from changeLoginState, means not the first launch.
        if (first.CompareTo("NONE") == 0)
        {
            isFirstEnter = true;
            PlayerPrefsX.SetString("isFirst", "YES");
        }

        growthGift = PlayerPrefsX.GetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_GROWTH_GIFT]);
        InitStatistics();
    }

    void Start()
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        
        DontDestroyOnLoad(gameObject);
        // Shows or hides the login screen's extra buttons for the current channel; it returns at
        // once if no LoginUI is in the scene.
        checkFuncBtn();
    }

    private void InitStatistics()
    {
        // Kept in jcBI for the lifetime of this object; LogEvent calls static methods on it
        // instead of creating a new class handle per event.
        jcBI = new AndroidJavaClass("com.bi.libs.BIWrapper");
        Umeng.Analytics.SetLogEnabled( true );
        string appkey = "YOUR_UMENG_APP_KEY";
        // The channel id given to Umeng is "android" followed by ChannelMgr's id; for channel
        // "000005" it is "android000005".
        Umeng.Analytics.StartWithAppKeyAndChannelId(appkey, "android" + ChannelMgr.GetInstance().getChannelId());
        Debug.Log("wwww GA START WITH APPKEY AND CHANNEL ID");
    }
    //--------------------------------------------------
    void Update()
    {
        // The Android back button arrives as Escape; all of its handling is done in callBackBtn.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            callBackBtn();
            if (Time.timeScale == 0f)
            {
                return;
            }
            if (Application.loadedLevel == 0)
            {
                return;
            }
        }
    }

    //--------------------------------------------------
    // 兑换码
    public void StartRedeemService() // 激活按钮事件，启动服务器验证
    {
        // Allows at most two successful redeems per day; RedeemFeedbackSuc keeps the same two
        // preference keys up to date.
        int RedeemCount = 0;
        // Without a stored date today's day is assumed, so a stored count alone still takes part
        // in the check.
        int RedeemDate = System.DateTime.Now.Day;
        if (PlayerPrefsX.hasKey("RedeemCount"))
        {
            RedeemCount = PlayerPrefsX.GetInt("RedeemCount");
        }
        if (PlayerPrefsX.hasKey("RedeemDate"))
        {
            RedeemDate = PlayerPrefsX.GetInt("RedeemDate");
        }

        // Only day-of-month numbers (1 to 31) are compared. With stored date 12 and count 2, the
        // 12th shows the limit tip; on the 13th the check passes, and RedeemFeedbackSuc restarts
        // the count at 0 before adding one.
        if (RedeemDate == System.DateTime.Now.Day && RedeemCount >= 2)
        {
            UITipManager.instance.ShowNormal("今日兑换码使用次数已到上限");
            return;
        }
        using (AndroidJavaClass jcRedeem = new AndroidJavaClass("com.bi.libs.Redeem"))
        {
            // Opens the native code-entry call; nothing is returned here and no counter changes at
            // this point.
            jcRedeem.CallStatic("inputCode");
        }

    }

    // 反馈
    public void StartFeedBack()
    {
        using (AndroidJavaClass jcRedeem = new AndroidJavaClass("com.common.libs.CommonActivity"))
        {
            jcRedeem.CallStatic("FeedBack");
        }
    }

    // 兑换码返回
    public void RedeemFeedbackFail()
    {
        using (AndroidJavaClass jcRedeem = new AndroidJavaClass("com.bi.libs.Redeem"))
        {
            // Tells the Java redeem class to show its text with false as the flag; the local
            // redeem counters are not touched on failure.
            jcRedeem.CallStatic("showText",false);
        }
    }

    //---------------------------------------------------
    // BI 统计
    public void LogEvent(string eventId)
    {
        // The same event id goes to the Java BI class and to Umeng.
        Debug.Log("_LogEvent");
        jcBI.CallStatic("logEvent", eventId);
        Analytics.Event(eventId);
    }

    public void LogEvent(string eventId, string jsonValue)
    {
        // Umeng takes string-to-string attributes, so every JSON value is stored as its ToString
        // text. Example: {"level":5,"stage":3} becomes level "5" and stage "3".
        Dictionary<string, string> evtValues = new Dictionary<string, string>();
        // If the text is not a JSON object the SystemException is swallowed, keeping whatever
        // pairs were added before the failure; both sinks still receive the event.
        try
        {
            JsonObject eventValues = SimpleJson.SimpleJson.DeserializeObject<JsonObject>(jsonValue);
            
            foreach (string key in eventValues.Keys)
            {
                evtValues.Add(key, eventValues[key].ToString());
            }
        }
        catch (SystemException ex)
        {

        }

        // The BI class receives the original JSON text unchanged; only Umeng gets the parsed
        // dictionary.
        jcBI.CallStatic("logEvent", eventId, jsonValue);
        Analytics.Event(eventId, evtValues); ;
    }

    // 平台退出游戏回调的方法
    public void callAndroidQuitGame()
    {
        // Local data is saved before the summary is built and before any native quit call is made.
        LocalData.instance().SaveData();

        Debug.Log("callAndroidQuitGamecallAndroidQuitGame");
        int vipLevel = (int)MonoInstancePool.getInstance<UserData>().vipLevel;
        int unlockCount = DungeonDataManager.instance.GetUnlockDungeonCount();
        int userLevel = MonoInstancePool.getInstance<UserData>().level;
        int star = DungeonDataManager.instance.GetTotalStar();

        // The summary is concatenated text, not serialized JSON: keys are unquoted and each list
        // keeps a trailing comma. One learned skill 3 at level 2 gives
        // "[{skillId:3,skillLevel:2},]".
        string skill = "[";
        Dictionary<int, ObscuredInt> heroSkillDict = HeroSkillDataSource.instance.AllHeroSkill;
        foreach (KeyValuePair<int, ObscuredInt> kv in heroSkillDict)
        {
            // Only skills whose level is above zero are listed.
            if ((int)kv.Value > 0)
            {
                skill += "{skillId:" + kv.Key + ",skillLevel:" + kv.Value + "},";
            }
        }
        skill += "]";

        string itemList = "[";
        List<EquipmentItem> equipmentList = MonoInstancePool.getInstance<HeroManager>().getMainHero().equipmentList.GetEquipment();
        // One entry per piece the main hero currently has equipped, identified by template id.
        for (int i = 0; i < equipmentList.Count; i++)
        {
            itemList += "{equipId: " + equipmentList[i].templateID + "},";
        }
        itemList += "]";
        string attribute = "[";
        ObscuredInt[] attributeArray = MonoInstancePool.getInstance<UserData>().TrainSkillLevel;
        // Attribute ids are 1-based: entry i of TrainSkillLevel is reported as attributeId i+1.
        for (int i = 0; i < attributeArray.Length; i++)
        {
            TrainData data = TrainData.GetData(i + 1);
            attribute += "{attributeId:" + (i + 1) + ",attributeLevel:" + attributeArray[i] + "},";
        }
        attribute += "]";
        // Final shape is
        // {vipLevel:..,stage:..,level:..,star:..,skill:[..],equip:[..],attribute:[..]}, where
        // stage is the unlocked dungeon count and star the total stars.
        string jsonString = "{vipLevel:" + vipLevel + ",stage:" + unlockCount + ",level:" + userLevel + ",star:" + star + ",skill:" + skill + ",equip:" + itemList + ",attribute:" + attribute + "}";

        // Dispatch by channel: the IsCT channel and the default path call a static quitGame with
        // the summary; each fixed channel id uses the static "game" object of its own Java class,
        // and of those only "000266" passes the summary, to exitGame.
        string channelId = ChannelMgr.GetInstance().getChannelId();
        if (ChannelMgr.GetInstance().IsCT())
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.coco.wlsswz.egame.Game"))
            {
                jc.CallStatic("quitGame", jsonString);
            }
        }
        else if (channelId == "000005")
        {
            // The class's static "game" field holds the Java object whose instance quit method is
            // called.
            AndroidJavaClass jc = new AndroidJavaClass("com.coco.wlsswz.anzhi.Game");
            AndroidJavaObject obj = jc.GetStatic<AndroidJavaObject>("game");
            obj.Call("quitGame");
        }
        else if (channelId == "000020")
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.coco.wlsswz.nearme.gamecenter.Game");
            AndroidJavaObject obj = jc.GetStatic<AndroidJavaObject>("game");
            obj.Call("quitGame");
        }
        else if (channelId == "001141")
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.coco.wlsswz.wali.Game");
            AndroidJavaObject obj = jc.GetStatic<AndroidJavaObject>("game");
            obj.Call("quitGame");
        }
        else if (channelId == "000266")
        {
            // The class name is built from ChannelMgr.packageName, so this channel's Java class
            // moves with the package name; ShowAd uses the same object.
            AndroidJavaClass jc = new AndroidJavaClass(ChannelMgr.GetInstance().packageName + ".Game");
            AndroidJavaObject obj = jc.GetStatic<AndroidJavaObject>("game");
            obj.Call("exitGame", jsonString);
        }
        else if (channelId == "000007" || channelId == "000215"
            || channelId == "000332" || channelId == "000845")
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.coco.wlsswz.baidu.Game");
            AndroidJavaObject obj = jc.GetStatic<AndroidJavaObject>("game");
            obj.Call("quitGame");
        }
        else
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.common.libs.CommonActivity"))
            {
                jc.CallStatic("quitGame", jsonString);
            }
        }
    }

    public void SubmitUserData()
    {
        // Runs the full quit sequence, not only a data submission: it saves, builds the summary
        // and invokes the channel's quit call.
        callAndroidQuitGame();
    }

    //-------------------------------------------------------------------
    // 退出游戏
    public void QuitGame()
    {
        // Saves before asking, then runs callAndroidQuitGame, which saves again, only if the
        // player confirms.
        LocalData.instance().SaveData();
        UITipManager.instance.ShowAreYouSure(gameObject, "Tip_QuitGame", () => { callAndroidQuitGame(); });
    }

    // 更多精彩
    public void MoreGames()
    {
        // Only IsCM and IsCT channels have a more-games call; on any other channel this method
        // does nothing.
        if (ChannelMgr.GetInstance().IsCM())
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.pay.cm.CMPay"))
            {
                jc.CallStatic("moreGame");
            }
        }
        if (ChannelMgr.GetInstance().IsCT())
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.coco.wlsswz.egame.Game"))
            {
                jc.CallStatic("moreGame");
            }
        }
    }

    //-------------------------------------------------------------------
    // 游戏暂时不支持登录
    public void changeLoginState()
    {
        // Writing "NO" keeps the key present, so Awake never treats later launches as the first.
        PlayerPrefsX.SetString("isFirst", "NO");

        string ls = PlayerPrefsX.GetString("isFirst", string.Empty);
    }

    public void loginQihoo()
    {
        ////登陆
        using (AndroidJavaClass jc = new AndroidJavaClass("com.pay.qihoo.QihooPay"))
        {
            jc.CallStatic("doLoginQihoo");
        }
    }

    #region "MM sdk"

    public bool isScreenLocked()
    {
        // The answer comes straight from the Java side each time; nothing is cached.
        using (AndroidJavaClass jc = new AndroidJavaClass("com.common.libs.CommonActivity"))
        {
            return jc.CallStatic<bool>("isScreenLocked");
        }
    }

    public bool MusicEnabled()
    {
        // Only IsCM channels ask the Java payment class; every other channel reports music as
        // enabled.
        if (ChannelMgr.GetInstance().IsCM())
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.pay.cm.CMPay"))
            {
                return jc.CallStatic<bool>("musicEnabled");
            }
        }

        return true;
    }

    #endregion

    #region "baidu"

    public void onPause()
    {
        // Forwards the pause only for the one channel this ChannelMgr check selects, through the
        // static game object of that channel's Java class; other channels ignore the call.
        if (ChannelMgr.GetInstance().isBaidu())
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.coco.wlsswz.baidu.Game");
            AndroidJavaObject obj = jc.GetStatic<AndroidJavaObject>("game");
            obj.Call("baiduPause");
        }
    }
    /// <summary>
    /// 推送开关
    /// </summary>
    /// <param name="isOpen"></param>
    public void SetPushOnOff(bool isOpen)
    {
        using (AndroidJavaClass jcLocalPush = new AndroidJavaClass("com.common.push.LocalPush"))
        {
            // The flag is passed to the Java local-push class; nothing is stored on the Unity
            // side.
            jcLocalPush.CallStatic("setPushFlag", isOpen);
        }
    }

    #endregion

    #region "付费" 
    /**
     * 充值调用
     * @param goodsId   道具id
     * @param goodsName 道具名称 
     * @param price 道具价格
     * @param num 道具数目
     * @param payType 1 短信充值方式， 2 银行卡充值方式， 3 支付宝充值方法，4 财付通充值方式
     * @param cmIap 第三方购买点 移动
     * @param ctIap 第三方购买点 电信 
     * @param cuIap 第三方购买点 联通
     * @param cmmIap 第三方购买点 移动mm
     * @param middleIap 中端渠道代码
     * @param channelIap 渠道代码
     */
    public void pay(string goodsId, string goodsName, float price, int num,
            string payType, string cmIap, string ctIap, string cuIap, string cmmIap, string middleIap, string channelIap = "0")
    {
        string channel = ChannelMgr.GetInstance().getChannelId();

        // 短信的时候不方便输入特殊字符，尖括号内的内容为追加内容
        goodsName = ReplaceString('[', ']', goodsName);

        // ReplaceString has already removed every bracketed segment, so "Gems[x10]" arrives here
        // as "Gems" and that shorter name is what is sent and logged below.
        replaceTmpString = string.Empty;
        
        // A new record replaces any earlier pending one; it keeps the requested price even when
        // bUsePriceMin overrides the price below.
        iap_item = new IapShopItem();
        iap_item.goodsId = goodsId;
        iap_item.goodsName = goodsName;
        iap_item.price = price;
        iap_item.amount = num;
        iap_item.iap = channelIap;
        iap_item.cocospay = middleIap;
        iap_item.payTime = System.DateTime.Now.ToString();

        // With bUsePriceMin the price sent to Java and to Umeng becomes 0.01, but iap_item.price
        // keeps the requested value, which the callbacks later report.
        if (GlobalData.bUsePriceMin)
        {
            price = 0.01f;
        }
        // Values are concatenated unquoted between single-quoted keys. Example: goodsId "101",
        // name "Gems", price 6, num 1 gives "{'payId':101,'name':Gems,'count':6,'num':1,...}";
        // note that 'count' carries the price.
        string jsonValue = "{'payId':" + goodsId + ",'name':" + goodsName
                + ",'count':" + price + ",'num':" + num + ",'payType':" + payType
                + ",'cmIap':" + cmIap + ",'ctIap':" + ctIap + ",'cuIap':" + cuIap
                + ",'cmmIap':" + cmmIap + ",'middleIap':" + middleIap + ",'channelIap':" + channelIap + "}";
        // 调用支付接口 
        using (AndroidJavaClass jcPayOutInterface = new AndroidJavaClass("com.chukong.pay.outinterface.PayOutInterface"))
        {
            jcPayOutInterface.CallStatic("Pay", jsonValue);
        }
        
        // Logs the request to Umeng as "payRequest"; the callbacks log under the same id with
        // pay_action set to "pay_success" or "pay_fail".
        Dictionary<string, string> attrValues = new Dictionary<string,string>();
        attrValues.Add("payId", goodsId);
        attrValues.Add( "name", goodsName);
        attrValues.Add( "count", price.ToString());
        attrValues.Add( "num", num.ToString());
        attrValues.Add( "channelIap", channelIap);
        attrValues.Add("userId", UserData.instance.guid.ToString());
        attrValues.Add("pay_action", "payRequest");
        Analytics.Event("payRequest", attrValues);
        
    }

    /// <summary>
    /// 替换字符串中的内容
    /// </summary>
    /// <param name="startChar">起始匹配字符</param>
    /// <param name="endChar">终止匹配字符</param>
    /// <param name="srcStr">原始字符串</param>
    /// <returns>替换完后的字符串</returns>
    private string ReplaceString(char startChar, char endChar, string srcStr)
    {
        // Null input returns null, because replaceTmpString is set to srcStr before the null
        // check.
        replaceTmpString = srcStr;
        if (srcStr != null)
        {
            string tmp = srcStr;
            int startPos = 0;
            int endPos = 0;

            // Each pass removes the first startChar and the first endChar after it, both
            // inclusive, then searches again. Example: "A[b]C[d]" gives "AC[d]", then "AC". An
            // endChar with no later endChar after a startChar, as in "a]b[c", leaves the text
            // unchanged.
            while ((startPos = tmp.IndexOf(startChar))!=-1&&(endPos=tmp.IndexOf(endChar, startPos))!=-1)
            {
                replaceTmpString = tmp.Substring(0, startPos) + tmp.Substring(endPos + 1);
                tmp = replaceTmpString;
            }
        }
        return replaceTmpString;
    }

    // 计费(wdj)
    public void loadWDJAds()
    {
        // Asks the Java ads class to show its widget ads; no result is read back.
        using (AndroidJavaClass jc = new AndroidJavaClass("com.nhncorp.ads.wdj.WdjAds"))
        {
            jc.CallStatic("showAppWidgetAds");
        }
    }

    // 公告，强制
    public void showNotice(string type)
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.common.libs.CommonActivity"))
        {
            // The notice type string is passed through unchanged to the Java side.
            jc.CallStatic("showNotice", type);
        }
    }
    #endregion

    #region 设备信息
    // 获得IMEI
    public string getDeviceId()
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.common.libs.CommonActivity"))
        {
            // Each call crosses into Java and returns its string as is; the device getters below
            // follow the same pattern.
            return jc.CallStatic<string>("getDeviceId");
        }
    }

    // 获得BI DeviceId
    public string getBIDeviceId()
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.common.libs.DeviceWrapper"))
        {
            return jc.CallStatic<string>("getBIDeviceId");
        }
    }
    

    // 获得Uid
    public string getUid()
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.common.libs.DeviceWrapper"))
        {
            return jc.CallStatic<string>("getUid");
        }
    }
    #endregion


    //--------------------------------------------------------------------
    //pay
    public void PayCallBack(string jsonValue)
    {
        // Single-argument form for callers that give no iap; it passes a fixed label into the
        // two-argument form.
        string iap = "dalmeza_none";
        PayCallBack(jsonValue, iap);
    }

    public void PayCallBack(string jsonValue, string iap)
    {
        // 支付回调
        int payId = 0;
        string type = string.Empty;
        
        JsonObject itdf = SimpleJson.SimpleJson.DeserializeObject<JsonObject>(jsonValue);

        // The pay id is read from a "payid" key when the payload has one.
        if (itdf.ContainsKey("payid"))
        {
            payId = int.Parse(itdf["payid"].ToString());
        }
        else
        {
            // Fallback for payloads without "payid": strips the outer braces, takes the third
            // comma-separated field and the part after its colon, minus its quotes. Example:
            // {"a":"1","b":"2","id":"105"} gives "id":"105", then "105", then 105. It depends on
            // field order and on no comma inside the earlier values.
            string result = jsonValue.Substring(1, jsonValue.Length - 2);
            string[] results = result.Split(',');
            string payIdStr = results[2];
            string[] goods = payIdStr.Split(':');
            payId = int.Parse(goods[1].Substring(1, goods[1].Length - 2));
        }


        // type stays empty when absent; only the value "pay_offline" skips the server pay log
        // below.
        if (itdf.ContainsKey("type"))
        {
            type = itdf["type"].ToString();
        }
        
        // item is null when the shop has no entry for payId; the GA reporting below then falls
        // back to the pending iap_item.
        ShopItem item = ShopManager.instance.GetItem(payId);
        // Requires iap_item from pay(): its price is truncated to int (6.5 becomes 6) and sent
        // with the name to the server log.
        if (ChannelMgr.GetInstance().isLogPayResultChannel() && type != "pay_offline")
        {
            HttpMsgHandler.SendPayLogReq((int)iap_item.price, iap_item.goodsName);
        }
        
        // GA install track, paymentontheweb 有后台事件，无法获得运营事件，故使用代码中日志
        if (GlobalData.bUseGA && GlobalData.closeDebug == 0)
        {
            // Unknown shop ids report the recorded iap_item price, name and amount; diamonds
            // report only cost and count; other shop items add name and count.
            if (item == null)
            {
                GA.Pay((double)iap_item.price, GA.PaySource.Source9, (string)iap_item.goodsName, (int)iap_item.amount, 0);
            }
            else if (item.itemType == ShopItemType.Diamond)
            {
                GA.Pay((double)((float)item.cost), GA.PaySource.Source9, item.itemCount);
            }
            else
            {
                GA.Pay((double)((float)item.cost), GA.PaySource.Source9, (string)item.name, (int)item.itemCount, 0);
            }

        }

        // Mirrors the fields that pay() logged but uses iap_item.price, the price before any
        // override; LogEvent then parses the serialized JSON back into Umeng attributes.
        JsonObject attrValues = new JsonObject();
        attrValues.Add("pay_action", "pay_success");
        attrValues.Add("payId", iap_item.goodsId);
        attrValues.Add("name", iap_item.goodsName);
        attrValues.Add("count", iap_item.price);
        attrValues.Add("num", iap_item.amount);
        attrValues.Add("channelIap", iap_item.iap);
        attrValues.Add("userId", UserData.instance.guid.ToString());
        LogEvent("payRequest", attrValues.ToString());

        // UserProName[68] marks that the first-payment event was already sent: the first
        // successful callback logs "firstPay" with hero level and unlocked stage count and sets it
        // to 1, later callbacks skip this.
        if (PlayerPrefsX.hasKey(UserDataDef.UserProName[68]) && PlayerPrefsX.GetInt(UserDataDef.UserProName[68]) == 1)
        {
            // 首冲成功
        }
        else
        {
            int dungeonSaveEight = DungeonDataManager.instance.GetUnlockDungeonCount();
            int levelSaveEight = HeroManager.instance.getMainHero().level;

            JsonObject attrValuesEight = new JsonObject();
            attrValuesEight.Add("level", levelSaveEight);
            attrValuesEight.Add("stage", dungeonSaveEight);
            instance.LogEvent("firstPay", attrValuesEight.ToString());
            PlayerPrefsX.SetInt(UserDataDef.UserProName[68], 1);
        }

        // 计费日志
        ShopManager.instance.SendPayRecord(payId.ToString());

        //充值数目
        if (ActivityData.getInstance() != null )
        {
            // Adds the whole-number part of the recorded price to the activity charge total;
            // skipped when no ActivityData exists.
            ActivityData.getInstance().updateChargeMoney((int)iap_item.price);
        }
        UDStatistics.instance.AddPayData(iap_item.goodsName, iap_item.cocospay);
        // Cleared only after the last read of iap_item; the reward dispatch below uses payId
        // alone.
        iap_item = null;
        Debug.Log("PayCallBack payId = " + payId);

        // Special pay ids go to their own handlers; any other id is handed to
        // ShopManager.BuySuccess as an ordinary shop item.
        if (payId == GlobalData.PAY_ID_REVIVE)
        {
            UIBattleManager.instance.Revive();
        }
        else if (payId == GlobalData.PAY_ID_LEGENDARY_WEAPON)
        {
            // 购买武魂成功
            ShopManager.instance.GetLegendaryWeapon();
        }
        else if (payId == GlobalData.PAY_ID_LEGENDARY_EQUIP)
        {
            // 购买神装成功
            ShopManager.instance.GetLegendaryEquip();
        }
        else if (payId == GlobalData.PAY_ID_LEVEL_GIFT_BAG)
        {
            // 购买等级礼包
            GiftBagDataManager.LevelBagBuySuccess();
        }
        else if (payId == GlobalData.PAY_ID_MONTH_CARD)
        {
            // 购买月卡
            DiamondCardManager.instance.BuySuccess_PayCallBack(GlobalDef.DiamondCardType.MONTH);
        }
        else if (payId == GlobalData.PAY_ID_FOREVER_CARD)
        {
            // 购买贵族卡
            DiamondCardManager.instance.BuySuccess_PayCallBack(GlobalDef.DiamondCardType.FOREVER);
        }
        else if (payId == GlobalData.PAY_ID_DAILY6_GIFT_BAG)
        {
            // 购买每日特惠
            Daily6GiftBagModel.instance.BuySuccess();
        }
        else
        {
            ShopManager.instance.BuySuccess(payId);
        }

    }

    // 事件统计 
    private void PayCallBackFail(string jsonValue)
    {
        // Needs the pending iap_item from pay(); logs the same fields as the success path, with
        // pay_action "pay_fail".
        JsonObject attrValuesNine = new JsonObject();
        attrValuesNine.Add("pay_action", "pay_fail");
        attrValuesNine.Add("payId", iap_item.goodsId);
        attrValuesNine.Add("name", iap_item.goodsName);
        attrValuesNine.Add("count", iap_item.price);
        attrValuesNine.Add("num", iap_item.amount);
        attrValuesNine.Add("channelIap", iap_item.iap);
        attrValuesNine.Add("userId", UserData.instance.guid.ToString());
        LogEvent("payRequest", attrValuesNine.ToString());

        // The pending purchase is dropped before the UI is told about the failure.
        iap_item = null;
        Debug.Log("pay callback string:" + jsonValue);
        // With a battle UI present the failure goes to the revive flow; otherwise the shop is told
        // through BuyFail with argument 0.
        if (UIBattleManager.instance)
        {
            Debug.Log("---------");
            UIBattleRevive.CallBack();
        }
        else
        {
            ShopManager.instance.BuyFail( 0 );
        }

    }

    public void TestPayCallBackFail()
    {
        // Runs the failure path with "0" as the payload; iap_item must already be set by pay().
        PayCallBackFail("0");
    }

    //--------------------------------------------------
    // 兑换码
    public void RedeemFeedbackSuc(string id)   // 激活成功成功后的反馈
    {
        //绑定次数
        int RedeemCount = 0;
        // Same keys as StartRedeemService. When the stored day differs from today the count
        // restarts, so the first success after a day change stores count 1 and today's day.
        int RedeemDate = System.DateTime.Now.Day;
        if (PlayerPrefsX.hasKey("RedeemCount"))
        {
            RedeemCount = PlayerPrefsX.GetInt("RedeemCount");
        }
        if (PlayerPrefsX.hasKey("RedeemDate")&& RedeemDate != PlayerPrefsX.GetInt("RedeemDate"))
        {
            RedeemCount = 0;
        }

        RedeemCount++;
        PlayerPrefsX.SetInt("RedeemCount", RedeemCount);
        PlayerPrefsX.SetInt("RedeemDate", RedeemDate);

        // The id must be numeric: int.Parse throws otherwise, after the redeem count has already
        // been saved.
        int iap = int.Parse(id);
        ShopItem itemBuy = new ShopItem();
        // 装备
        EquipmentItem[] equip_items = new EquipmentItem[6];
        // Six fixed equipment templates; case 3002 puts them into the weapon, body, leg, hand,
        // boot and jewelry slots in that order, and case 3001 uses only the first.
        int equipID_1 = 650105;
        int equipID_2 = 650106;
        int equipID_3 = 650107;
        int equipID_4 = 650108;
        int equipID_5 = 650109;
        int equipID_6 = 650110;
        equip_items[0] = new EquipmentItem(new LocalEquipData(equipID_1, 0, 0, 0));
        equip_items[1] = new EquipmentItem(new LocalEquipData(equipID_2, 0, 0, 0));
        equip_items[2] = new EquipmentItem(new LocalEquipData(equipID_3, 0, 0, 0));
        equip_items[3] = new EquipmentItem(new LocalEquipData(equipID_4, 0, 0, 0));
        equip_items[4] = new EquipmentItem(new LocalEquipData(equipID_5, 0, 0, 0));
        equip_items[5] = new EquipmentItem(new LocalEquipData(equipID_6, 0, 0, 0));
        
        // Diamond codes fill itemBuy and break to itemBuy.Run(). VIP 2001 to 2005, equipment,
        // gift, hero and test codes return early. Codes 2006 to 2010 break after addVipLevel, so
        // Run() is reached for them too, as it is for ids that match no case, with itemBuy as
        // constructed.
        switch( iap )
        {
            case 1003:
                itemBuy.itemType = ShopItemType.Diamond;
                itemBuy.itemCount = 400;
                break;
            case 1005:
                itemBuy.itemType = ShopItemType.Diamond;
                itemBuy.itemCount = 1000;
                break;
            case 1008:
                itemBuy.itemType = ShopItemType.Diamond;
                itemBuy.itemCount = 1760;
                break;
            case 1015:
                itemBuy.itemType = ShopItemType.Diamond;
                itemBuy.itemCount = 3600;
                break;
            case 1028:
                itemBuy.itemType = ShopItemType.Diamond;
                itemBuy.itemCount = 7300;
                break;
            case 1029:
                itemBuy.itemType = ShopItemType.Diamond;
                itemBuy.itemCount = 15500;
                break;
            case 1030:
                itemBuy.itemType = ShopItemType.Diamond;
                itemBuy.itemCount = 33500;
                break;
            case 1031:
                itemBuy.itemType = ShopItemType.Diamond;
                itemBuy.itemCount = 67700;
                break;
            case 1032:
                itemBuy.itemType = ShopItemType.Diamond;
                itemBuy.itemCount = 120000;
                break;
            case 2001:
                // VIP 1 to 5 are set inline with fixed exp values 1, 10, 30, 100 and 200; 6 to 10
                // go through addVipLevel with exp from the VIP table. Nothing changes when the
                // current level is already at or above the target.
                if (int.Parse(MonoInstancePool.getInstance<UserData>().vipLevel.ToString()) < 1)
                {
                    UserData.instance.vipLevel = 1;
                    HeadSetting.instance.UpdateGotList();
                    UserData.instance.vipExp = 1;
                    LocalData.instance().SaveBaseData();
                    // Reward state 2 means already granted, so the level reward is given only when
                    // the state is below 2, then marked 2.
                    int reward_state = PlayerPrefsX.GetInt("draw_vip_" + 1);//0为未激活 1为已激活未领取 2为已经激活已经领取
                    if (reward_state < 2)
                    {
                        VipDataManager.instance.addReward(1);
                        PlayerPrefsX.SetInt("draw_vip_" + 1, 2);//0为未激活 1为已激活未领取 2为已经激活已经领取
                    }
                }
                return;
            case 2002:
                if (int.Parse(MonoInstancePool.getInstance<UserData>().vipLevel.ToString()) < 2)
                {
                    UserData.instance.vipLevel = 2;
                    HeadSetting.instance.UpdateGotList();
                    UserData.instance.vipExp = 10;
                    LocalData.instance().SaveBaseData();
                    // Loops over every level up to the new one, so any lower level whose reward
                    // was not yet granted is granted now; going from VIP 0 to 2 grants levels 1
                    // and 2.
                    for (int i = 1; i <= 2; ++i)
                    {
                        int reward_state = PlayerPrefsX.GetInt("draw_vip_" + i);//0为未激活 1为已激活未领取 2为已经激活已经领取
                        if (reward_state < 2)
                        {
                            VipDataManager.instance.addReward(i);
                            PlayerPrefsX.SetInt("draw_vip_" + i, 2);//0为未激活 1为已激活未领取 2为已经激活已经领取
                        }
                    }
                }
                return;
            case 2003:
                if (int.Parse(MonoInstancePool.getInstance<UserData>().vipLevel.ToString()) < 3)
                {
                    UserData.instance.vipLevel = 3;
                    HeadSetting.instance.UpdateGotList();
                    UserData.instance.vipExp = 30;
                    LocalData.instance().SaveBaseData();
                    for (int i = 1; i <= 3; ++i)
                    {
                        int reward_state = PlayerPrefsX.GetInt("draw_vip_" + i);//0为未激活 1为已激活未领取 2为已经激活已经领取
                        if (reward_state < 2)
                        {
                            VipDataManager.instance.addReward(i);
                            PlayerPrefsX.SetInt("draw_vip_" + i, 2);//0为未激活 1为已激活未领取 2为已经激活已经领取
                        }
                    }
                }
                return;
            case 2004:
                if (int.Parse(MonoInstancePool.getInstance<UserData>().vipLevel.ToString()) < 4)
                {
                    UserData.instance.vipLevel = 4;
                    HeadSetting.instance.UpdateGotList();
                    UserData.instance.vipExp = 100;
                    LocalData.instance().SaveBaseData();
                    for (int i = 1; i <= 4; ++i)
                    {
                        int reward_state = PlayerPrefsX.GetInt("draw_vip_" + i);//0为未激活 1为已激活未领取 2为已经激活已经领取
                        if (reward_state < 2)
                        {
                            VipDataManager.instance.addReward(i);
                            PlayerPrefsX.SetInt("draw_vip_" + i, 2);//0为未激活 1为已激活未领取 2为已经激活已经领取
                        }
                    }
                }
                return;
            case 2005:
                if (int.Parse(MonoInstancePool.getInstance<UserData>().vipLevel.ToString()) < 5)
                {
                    UserData.instance.vipLevel = 5;
                    HeadSetting.instance.UpdateGotList();
                    UserData.instance.vipExp = 200;
                    LocalData.instance().SaveBaseData();
                    for (int i = 1; i <= 5; ++i)
                    {
                        int reward_state = PlayerPrefsX.GetInt("draw_vip_" + i);//0为未激活 1为已激活未领取 2为已经激活已经领取
                        if (reward_state < 2)
                        {
                            VipDataManager.instance.addReward(i);
                            PlayerPrefsX.SetInt("draw_vip_" + i, 2);//0为未激活 1为已激活未领取 2为已经激活已经领取
                        }
                    }
                }
                return;
            case 2006:
                {
                    addVipLevel(6);
                    break;
                }
            case 2007:
                {
                    addVipLevel(7);
                    break;
                }
            case 2008:
                {
                    addVipLevel(8);
                    break;
                }
            case 2009:
                {
                    addVipLevel(9);
                    break;
                }
            case 2010:
                {
                    addVipLevel(10);
                    break;
                }
            case 3001:
                {
                    // 获得神装 1件
                    HeroData mainHero = MonoInstancePool.getInstance<HeroManager>().getMainHero();
                    // SwitchItem's return value is stored in the guide data for this slot; hero
                    // and equipment bag are saved afterwards.
                    MonoInstancePool.getInstance<GuideLocalData>().item_WEAPON = mainHero.equipmentList.SwitchItem(equip_items[0]);
                    MonoInstancePool.getInstance<HeroManager>().saveMainHero();
                    MonoInstancePool.getInstance<BagManager>().saveByType(ItemType.Equip);

                    MonoInstancePool.getInstance<GuideLocalData>().writeGodEquipBI(2);
                    MonoInstancePool.getInstance<UserData>().buyGoldEquip_1 = 1;
                    // Sets UserProName[77] with buyGoldEquip_1 for the one-piece set; case 3002
                    // uses [78] and buyGoldEquip_2.
                    PlayerPrefsX.SetInt(UserDataDef.UserProName[77], 1);
                }
                return;
            case 3002:
                {
                    // 获得神装 6件
                    HeroData mainHero = MonoInstancePool.getInstance<HeroManager>().getMainHero();
                    MonoInstancePool.getInstance<GuideLocalData>().item_WEAPON = mainHero.equipmentList.SwitchItem(equip_items[0]);
                    MonoInstancePool.getInstance<GuideLocalData>().item_BODY = mainHero.equipmentList.SwitchItem(equip_items[1]);
                    MonoInstancePool.getInstance<GuideLocalData>().item_LEG = mainHero.equipmentList.SwitchItem(equip_items[2]);
                    MonoInstancePool.getInstance<GuideLocalData>().item_HAND = mainHero.equipmentList.SwitchItem(equip_items[3]);
                    MonoInstancePool.getInstance<GuideLocalData>().item_BOOT = mainHero.equipmentList.SwitchItem(equip_items[4]);
                    MonoInstancePool.getInstance<GuideLocalData>().item_JEWELRY = mainHero.equipmentList.SwitchItem(equip_items[5]);
                    MonoInstancePool.getInstance<HeroManager>().saveMainHero();
                    MonoInstancePool.getInstance<BagManager>().saveByType(ItemType.Equip);

                    MonoInstancePool.getInstance<GuideLocalData>().writeGodEquipBI(3);
                    MonoInstancePool.getInstance<UserData>().buyGoldEquip_2 = 1;
                    PlayerPrefsX.SetInt(UserDataDef.UserProName[78], 1);
                }
                return;
            case 3003:
                {
                    // The level gift is granted directly through GiftBagDataManager.
                    GiftBagDataManager.BuySuccessLevelGift();
                }
                return;
            case 4001:
                {
                    // 购买神将 孙尚香
                    HeroManager.instance.DrawOneGeneral(GlobalData.GOD_GENERAL_ID_SUNSHANGXIANG);
                    // General heroes are saved right after the fixed general is drawn; case 4002
                    // follows the same pattern.
                    HeroManager.instance.saveGeneralHero();
                }
                return;
            case 4002:
                {
                    // 购买神将 貂蝉
                    HeroManager.instance.DrawOneGeneral(GlobalData.GOD_GENERAL_ID_DIAOCHAN);
                    HeroManager.instance.saveGeneralHero();
                }
                return;
			case 2222:
				{
					//开启16关难度一，方便测试用
					DungeonDataManager DDM = DungeonDataManager.instance;
					// Unlocks ids 360001 to 360016, each with a random star count, then marks the
					// manager dirty and saves all local data.
					for (int i = 0; i < 16; ++i)
					{
						int dungeonId = 360001 + i;
						DDM.SetRandomStar(dungeonId); //设置任意星级
						DDM.UnlockDungeon(dungeonId);
					}
					DDM.isDirty = true;
					LocalData.instance().SaveData();
				}
				return;
			case 3333:
				{
					//关闭新手引导
					MonoInstancePool.getInstance<GuideLocalData>().closeGuide = true;
					// Sets closeGuide first, then closes every guide step.
					MonoInstancePool.getInstance<GuideLocalData>().closeAllGuide();
				}
				return;
        }
        // Reached only by cases that break and by ids that match no case.
        itemBuy.Run();
    }

/// <summary>
/// 过级VIP等级
/// </summary>
/// <param name="level"></param>
    private void addVipLevel(int level)
    {
        // vipLevel is compared after a round trip through its text; a level at or above the target
        // is left alone. Example: current 3, target 7 sets level 7, takes exp from the table row
        // for 7, and grants each reward 1 to 7 not yet marked 2.
        if (int.Parse(MonoInstancePool.getInstance<UserData>().vipLevel.ToString()) < level)
        {
            UserData.instance.vipLevel = level ;
            HeadSetting.instance.UpdateGotList();
            UserData.instance.vipExp = VipDataManager.staticData.getInt(level, "exp");
            LocalData.instance().SaveBaseData();
            for (int i = 1; i < level + 1; ++i)
            {
                int reward_state = PlayerPrefsX.GetInt("draw_vip_" + i);//0为未激活 1为已激活未领取 2为已经激活已经领取
                if (reward_state < 2)
                {
                    VipDataManager.instance.addReward(i);
                    PlayerPrefsX.SetInt("draw_vip_" + i, 2);//0为未激活 1为已激活未领取 2为已经激活已经领取
                }
            }
        }
    }

    //--------------------------------------------------------------------
    // 调用全局按键
    private void callBackBtn()
    {
        // Handling order: an open wait tip is cancelled first, then the guide may block back, then
        // the action depends on the scene name; scenes not listed ignore back.
        string levelName = Application.loadedLevelName;

        if (UITipManager.isWait && UITipManager.instance != null)
        {
            UITipManager.instance.BtnCancel();
            return;
        }

        // 为了聚石塔日志没有请求网络时不能返回
        if( MonoInstancePool.getInstance<GuideLocalData>().canNotClickBack)
        {
            return;
        }

        // In the battle scenes a finished level exits only if it was finished through the UI and
        // otherwise ignores back; a running level toggles between pause and continue.
        if (string.Compare(levelName, "Game") == 0 || string.Compare(levelName, "LoadingBar") == 0)
        {
            if (LevelFlowCtrl.instance != null)
            {
                if (LevelFlowCtrl.instance.IsOver())
                {
                    if (LevelFlowCtrl.instance.isFinishByUI)
                    {
                        UIBattleManager.instance.BtnExit();
                    }
                    return;
                }
            }
            if (!GameCtrl.isPause)
            {
                if (UIBattleManager.instance != null)
                {
                    UIBattleManager.instance.pnlPVE.BtnPause();
                }
            }
            else
            {
                if (UIBattleManager.instance != null)
                {
                    UIBattleManager.instance.pnlPVE.BtnContinue();
                }
            }
        }
        else if (string.Compare(levelName, "DemoMainScene") == 0)
        {
            // Back on the main scene always goes to the quit decision.
            QuitGameJudge();
        }
        else if (string.Compare(levelName, "Menu") == 0)
        {
            // 关于窗口
            if (LoginUI.instance.aboutInfoWindow.gameObject.activeSelf)
            {
                // Each back press closes at most one window, about first and then help; only with
                // both closed does it go to the quit decision.
                SafeGameObject.SetActiveSafe(LoginUI.instance.aboutInfoWindow.gameObject, false);
                return;
            }

            // 帮助说明
            if (LoginUI.instance.helpWindow.gameObject.activeSelf)
            {
                SafeGameObject.SetActiveSafe(LoginUI.instance.helpWindow.gameObject, false);
                return;
            }
            QuitGameJudge();
        }
    }

    //--------------------------------------------------
    public void QuitGameJudge()
    {
        // The fortress notification is added before every quit path, including those that quit
        // without a prompt.
        FortressTaskManager.instance.AddFortressNotification();
        // 退出
        string channel = ChannelMgr.GetInstance().getChannelId();
        // These are the same channels that callAndroidQuitGame sends to their own Java classes;
        // they quit without a Unity prompt. All other channels ask the Java Config class whether
        // to confirm first.
        if (ChannelMgr.GetInstance().IsCT())
        {
            // 不显示退出提示
            callAndroidQuitGame();
        }
        else if (channel == "000005"
             || channel == "000020"
             || channel == "001141"
             || channel == "000266"
             || channel == "000007" || channel == "000215"
             || channel == "000332" || channel == "000845")
        {
            // 不显示退出提示
            callAndroidQuitGame();
        }
        else
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.common.libs.Config"))
            {
                bool isAlertGameExit = jc.CallStatic<bool>("isAlertGameExit");
                if (isAlertGameExit == true)
                {
                    UITipManager.instance.ShowAreYouSure(gameObject, "Tip_QuitGame", () => { callAndroidQuitGame(); }); ;
                }
                else
                {
                    callAndroidQuitGame();
                }
            }
        }
    }

    public void quitToMenu()
    {
        // The target scene is stored on UserData first; the scene actually loaded is LoadingBar.
        MonoInstancePool.getInstance<UserData>().redirectSceneName = "Menu";
        Application.LoadLevel("LoadingBar");
    }

    /// <summary>
    /// 开始某一关卡或任务或系统性流程
    /// </summary>
    /// <param name="missionId">任务ID</param>
    public void onMissionBegin(string missionId)
    {
        // Mission start goes to the Java Coco class and to GA with the same id; completed and
        // failed follow the same pattern, with the failure reason sent only to Java.
        using (AndroidJavaClass jc = new AndroidJavaClass("com.bi.libs.Coco"))
        {
            jc.CallStatic("onMissionBegin", missionId);
        }
        GA.StartLevel(missionId);
    }

    /// <summary>
    /// 完成某一关卡或任务或系统性流程
    /// </summary>
    /// <param name="missionId">任务ID</param>
    public void onMissionCompleted(string missionId)
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.bi.libs.Coco"))
        {
            jc.CallStatic("onMissionCompleted", missionId);
        }

        GA.FinishLevel(missionId);
    }

    /// <summary>
    /// 任务未完成，支持原因传递
    /// </summary>
    /// <param name="missionId">任务ID</param>
    /// <param name="reason">失败原因</param>
    public void onMissionFailed(string missionId, string reason)
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.bi.libs.Coco"))
        {
            jc.CallStatic("onMissionFailed", missionId, reason);
        }

        GA.FailLevel(missionId);
    }

    /// <summary>
    /// 购买商品
    /// </summary>
    /// <param name="itemName">购买物品名</param>
    /// <param name="number">购买物品数量</param>
    /// <param name="price">物品价格</param>
    public void onPurchase(string itemName, string number, string price)
    {
        int itemId = 0;
        using (AndroidJavaClass jc = new AndroidJavaClass("com.bi.libs.Coco"))
        {
            jc.CallStatic("onPurchase", itemName, number, price);
        }

        // The Java call above already received the raw strings; a count or price that fails to
        // parse only logs a warning and becomes 0.
        int n = 0;
        bool checkResult = false;
        checkResult = int.TryParse(number, out n);
        if (checkResult == false)
        {
            Debug.LogWarning("At UMeng.Buy, the param number is invalid, number is " + number);
            n = 0;
        }
        double p = 0;
        checkResult = double.TryParse(price, out p);
        if (checkResult == false)
        {
            Debug.LogWarning("At UMeng.Buy, the param price is invalid, price is " + price);
            p = 0;
        }

        // 提升抽卡，升级技能购买游戏币需求
        string tmp = itemName;
        // For skill upgrades and draws, number 2 adds the 钻石 prefix, and a 钻石抽卡 at price 5000
        // becomes 钻石抽卡2. Example: ("抽卡", "2", "5000") gives "钻石抽卡2". These use Int32.Parse, so a
        // non-numeric number or price here throws FormatException instead of falling back to 0.
        if (itemName.Equals("升级技能")||itemName.Equals("抽卡"))
        {
            if (Int32.Parse(number) == 2)
            {
                tmp = "钻石" + tmp;
            } 
            if (tmp.Equals("钻石抽卡") && Int32.Parse(price) == 5000)
            {
                tmp += "2";
            }
        }
        // GA receives a quantity of 1 and the parsed price, whatever number was passed.
        GA.Buy(tmp, 1, p);
    }

    /// <summary>
    /// 使用商品
    /// </summary>
    /// <param name="itemName">使用物品名</param>
    /// <param name="itemNumber">使用物品数量</param>
    public void onUse(string itemName, string itemNumber)
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.bi.libs.Coco"))
        {
            jc.CallStatic("onUse", itemName, itemNumber);
        }

        int n = 0;
        bool checkResult = false;
        // An unparsable count becomes 0 with a warning, and GA.Use is still called with that 0.
        checkResult = int.TryParse(itemNumber, out n);
        if (checkResult == false)
        {
            n = 0;
            Debug.LogWarning("At UMeng.Use, the param itemNumber is invalid, itemNumber is " + itemNumber);
        }
        GA.Use(itemName, n, 0);

    }

    /// <summary>
    /// 获得虚拟游戏币
    /// </summary>
    /// <param name="virtualCurrencyAmount">数量</param>
    /// <param name="reason">来源</param>
    /// <param name="type">虚拟币类型:1，金币，2，紫晶</param>
    public void onReward(string virtualCurrencyAmount
        , GlobalDef.RewordType reason
        , string type)
    {
        string strReason = string.Empty;
        // Maps the reward reason to a Chinese label for the Java side; any unlisted reason gets
        // 未知奖励.
        switch (reason)
        {
            case GlobalDef.RewordType.STAGE_DROP:
                {
                    strReason = "关卡掉落";
                    break;
                }
            case GlobalDef.RewordType.VIP_LEVELUP:
                {
                    strReason = "升级VIP奖励";
                    break;
                }
            case GlobalDef.RewordType.STAR_REWORD:
                {
                    strReason = "星级奖励";
                    break;
                }
            case GlobalDef.RewordType.ACHIEVEMENT_REWORD:
                {
                    strReason = "成就奖励";
                    break;
                }
            case GlobalDef.RewordType.MAIL_GET:
                {
                    strReason = "邮箱获得";
                    break;
                }

            case GlobalDef.RewordType.ACTIVITY_REWORD:
                {
                    strReason = "活动奖励";
                    break;
                }
            case GlobalDef.RewordType.DAILYTASK_REWORD:
                {
                    strReason = "每日任务奖励";
                    break;
                }
            case GlobalDef.RewordType.FORTRESS_REWORD:
                {
                    strReason = "远征奖励";
                    break;
                }
            case GlobalDef.RewordType.SIGN_REWORD:
                {
                    strReason = "签到奖励";
                    break;
                }
            default:
                {
                    strReason = "未知奖励";
                    break;
                }
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.bi.libs.Coco"))
        {
            // 游戏币奖励时回调
            jc.CallStatic("onReward", virtualCurrencyAmount, strReason, type);
        }

        // GA receives a bonus only when the type matches the reason: "2" for stage drop, star,
        // achievement, mail and sign-in, "1" for VIP, activity, daily task and fortress. The
        // default reason leaves sendGaInfo false, so it never sends.
        if (GlobalData.bUseGA && GlobalData.closeDebug == 0)
        {
            GA.BonusSource source;
            bool sendGaInfo = false;
            switch (reason)
            {
                case GlobalDef.RewordType.STAGE_DROP:
                    {
                        source = GA.BonusSource.Source2;
                        if("2" == type)
                        {
                            sendGaInfo = true;
                        }
                        break;
                    }
                case GlobalDef.RewordType.VIP_LEVELUP:
                    {
                        source = GA.BonusSource.Source3;
                        if("1" == type)
                        {
                            sendGaInfo = true;
                        }
                        break;
                    }
                case GlobalDef.RewordType.STAR_REWORD:
                    {
                        source = GA.BonusSource.Source4;
                        if ("2" == type)
                        {
                            sendGaInfo = true;
                        }
                        break;
                    }
                case GlobalDef.RewordType.ACHIEVEMENT_REWORD:
                    {
                        source = GA.BonusSource.Source5;
                        if ("2" == type)
                        {
                            sendGaInfo = true;
                        }
                        break;
                    }
                case GlobalDef.RewordType.MAIL_GET:
                    {
                        source = GA.BonusSource.Source6;
                        if ("2" == type)
                        {
                            sendGaInfo = true;
                        }
                        break;
                    }
                case GlobalDef.RewordType.ACTIVITY_REWORD:
                    {
                        source = GA.BonusSource.Source7;
                        if ("1" == type)
                        {
                            sendGaInfo = true;
                        }
                        break;
                    }
                case GlobalDef.RewordType.DAILYTASK_REWORD:
                    {
                        source = GA.BonusSource.Source8;
                        if ("1" == type)
                        {
                            sendGaInfo = true;
                        }
                        break;
                    }
                case GlobalDef.RewordType.FORTRESS_REWORD:
                    {
                        source = GA.BonusSource.Source9;
                        if ("1" == type)
                        {
                            sendGaInfo = true;
                        }
                        break;
                    }
                case GlobalDef.RewordType.SIGN_REWORD:
                    {
                        source = GA.BonusSource.Source10;
                        if ("2" == type)
                        {
                            sendGaInfo = true;
                        }
                        break;
                    }
                default:
                    {
                        source = GA.BonusSource.玩家赠送;
                        break;
                    }
            }

            int n = 0;
            bool checkResult = false;
            // An unparsable amount becomes 0 with a warning; if the type matches, a zero bonus is
            // still sent.
            checkResult = int.TryParse(virtualCurrencyAmount, out n);
            if (checkResult == false)
            {
                Debug.LogWarning("At UMeng.Bouns, the param virtualCurrencyAmount is invalid, virtualCurrencyAmount is " + virtualCurrencyAmount);
                n = 0;
            }
            if (sendGaInfo)
            {
				GA.Bonus((double)n, source);
				// The log label reads 曲玉 for type "2" and 金币 for anything else.
				Debug.Log("GA.Bonus type: " + (("2" == type)? "曲玉":"金币") + ", CurrencyAmount: " + n + ", Source: " + source);
            }
        }
    }

    public void enableInput()
    {

    }

    public void checkFuncBtn()
    {
        // Searches the currently loaded scene; Start calls this once, so the buttons are set only
        // for the scene present when this object starts.
        LoginUI loginUI = (LoginUI)FindObjectOfType(typeof(LoginUI));
        if (loginUI == null)
        {
            return;
        }
        if (ChannelMgr.GetInstance().IsCM() || ChannelMgr.GetInstance().IsCT())
        {
            SafeGameObject.SetActiveSafe(loginUI.moreGameBtn.gameObject, true);
            SafeGameObject.SetActiveSafe(loginUI.exitGameBtn.gameObject, true);
        }
        else
        {
            SafeGameObject.SetActiveSafe(loginUI.moreGameBtn.gameObject, false);
            SafeGameObject.SetActiveSafe(loginUI.exitGameBtn.gameObject, false);
        }

    }
    

    #region 调试按钮
    /// <summary>
    /// 调试用按钮
    /// </summary>
    private void KMDebug()
    {
        Debug.Log("editor  return key for android");

        // Same battle back handling as the battle branch of callBackBtn.
        if (LevelFlowCtrl.instance.IsOver())
        {
			if (LevelFlowCtrl.instance.isFinishByUI)
			{
				UIBattleManager.instance.BtnExit();
			}
            return;
        }
        if (!GameCtrl.isPause)
        {
                UIBattleManager.instance.pnlPVE.BtnPause();
        }
        else
        {
            UIBattleManager.instance.pnlPVE.BtnContinue();
        }
    }

    #endregion
    /// <summary>
    /// 设置单次推送
    /// </summary>
    /// <param name="secInterval"></param>
    public void AddOneTimePush(int secInterval)
    {
        using (AndroidJavaClass jcLocalPush = new AndroidJavaClass("com.common.push.LocalPush"))
        {
            // Seconds are converted to milliseconds, so 60 becomes 60000; this is int arithmetic,
            // so values above 2147483 seconds overflow.
            jcLocalPush.CallStatic("addOneTimePush", secInterval*1000);
        }
    }

    // 价格
    private void AddProductPrice(string _key, int _price)
    {
        // Insert or replace: a repeated key keeps only the last price given.
        if (iapProductPrice.ContainsKey(_key))
        {
            iapProductPrice[_key] = _price;
        }
        else
        {
            iapProductPrice.Add(_key, _price);
        }
    }

    public int GetProductPrice(string _key, int _defaultPrice)
    {
        // Returns the stored price for _key, or _defaultPrice when no price was added for it.
        int _price = _defaultPrice;
        if (iapProductPrice.ContainsKey(_key))
        {
            _price = iapProductPrice[_key];
        }

        return _price;
    }

    public void ShowAd()
    {
        // Uses the static "game" object of the Java class under ChannelMgr.packageName and passes
        // it AdsManager's click tip.
        AndroidJavaClass jc = new AndroidJavaClass(ChannelMgr.GetInstance().packageName + ".Game");
        AndroidJavaObject obj = jc.GetStatic<AndroidJavaObject>("game");
        obj.Call("ShowAd",AdsManager.instance.adsClickTip);
    }

    /// <summary>
    /// 视频展示回调
    /// </summary>
    /// <param name="value"></param>
    public void AdShowResult(string value)
    {
        // Only "success" is acted on; any other result string is ignored.
        if (value == "success")
        {
            AdsManager.instance.ShowVideoEnd();
        }
    }


    public void AdInitResult(string value)
    {
        // Only "success" and "fail" reach AdsManager; any other string is ignored.
        if (value == "success")
        {
            AdsManager.instance.PrepareSuccess();
        }
        else if (value == "fail")
        {
            AdsManager.instance.PrepareFail();
        }
    }

    /// <summary>
    /// 视频点击回调
    /// </summary>
    /// <param name="value"></param>
    public void AdClickResult(string value)
    {
        // Only "success" is forwarded to AdsManager's click handler.
        if (value == "success")
        {
            AdsManager.instance.OnClickResult();
        }
    }

    /// <summary>
    /// 视频关闭回调
    /// </summary>
    /// <param name="value"></param>
    public void AdCloseResult(string value)
    {
        // Only "success" is forwarded to AdsManager's close handler.
        if (value == "success")
        {
            AdsManager.instance.OnCloseResult();
        }
    }
}
