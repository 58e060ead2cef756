/*
 * Keeps per-player statistics counters, purchase tallies and a list of pending purchase records,
 * and persists all three as JSON strings under separate PlayerPrefsX keys. The instance property
 * creates the object through MonoInstancePool and loads stored data at once. Callers then change
 * values through SetGlobalData, AddGlobalData, AddPayData and AddPrePayData, which only mark the
 * data dirty. LateUpdate writes everything back at the end of a frame after any change, so several
 * updates in one frame cost a single save. Counters load keyed by enum member name, so each
 * DataKey has an entry after loading.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using LitJson;

public class UDStatistics : MonoBehaviour
{
    /// <summary>
    /// One pending purchase record, kept in order in a JSON array. The constructor replaces every
    /// ':' in the time with a space, so '12:30' is kept as '12 30', and it runs again when records
    /// are reloaded.
    /// </summary>
    public class PrePayData
    {
        public string iap;
        public string name;
        public int price;
        public string payTime;
        public PrePayData(string _iap, string _name, int _price, string _payTime)
        {
            iap = _iap;
            name = _name;
            price = _price;
            payTime = _payTime.Replace(':', ' ');
        }
    }
    /// <summary>
    /// Purchase tally: how many times an item was bought, plus its last id and name.
    /// </summary>
    public class PayData
    {
        public string id;
        public string name;
        public int count;
        public PayData(string i, string n, int c)
        {
            id = i;
            name = n;
            count = c;
        }
    }

    /// <summary>
    /// PlayerPrefsX keys for the counters object, the purchase tally object and the pending
    /// purchase array.
    /// </summary>
    private const string UDKEY = "UDSK";
    private const string UDPAY = "UDPAY";
    private const string UDPREPAY = "UDPREPAY";

    /// <summary>
    /// Counters are saved and loaded by member name, not by number. Renaming a member drops its
    /// stored value back to the default with a warning, while the explicit gaps in numbering have
    /// no effect on storage.
    /// </summary>
    public enum DataKey
    {
        UserFight,      // 0玩家战斗力
        EnemyKills,     // 1击杀敌人数
        BossKills,      // 2击杀怪物学数
        GoldByLevel,      // 3 通关关卡获得金币
        GoldByExpedition,// 4 远征获得金币
        GoldByEndless,    // 5 无限模式获得金币
        GoldByShop,       // 6 金币商店获得金币
        GoldByDaily6Gift, // 7 首充送的金币
        GoldByOther,      // 8 其他途径获得金币
        GemByShop,        // 9 金币商店获得钻石
        GemByOther,       // 10 其他途径获得钻石
        ItemByLevel = 21,// 21 通关关卡获得装备
        ItemByExpedition, // 22 远征获得装备
        ItemByEndless,    // 23 无限模式获得装备
        ItemByShop,       // 24 金币商店获得装备
        ItemByOther,      // 25 其他途径获得装备
        GemByMail = 30,   // 30 
        GoldByMail,       // 31 
        BuyPVPMoney,      // 32
        GemByZZGift,      // 33
        IsJailBroken,     // 34
        PVP_Fight_Get,    // 35
        GemByJBPGift = 40,// 40
        GemByDaily6Gift,  // 41
        CostGem,          // 42
        BuyJiejiMoney,    // 43
        CostJiejiByRevive,// 44
        CostJiejiByEnterFight,//45
        PVEBattleLose,      // 46
        PVPRank1,           // 47 冠军
        GemByAds,   //48 广告送钻石
        PayByShotMsg, //49 短信付费
        StaminaByMail,  //50 邮件获得体力
        StaminaByLevelUp ,  //51 升级获得体力
        StaminaBySign ,  //52 每日签到获得体力
        StaminaByOther,  //53 其他途径获得体力
    }

    public enum MoneyItemID { Gold = 1 }	// the item of a money reward: 1 gold (2 diamonds)

    static UDStatistics mInstance;
    /// <summary>
    /// 所有需要更新的数据
    /// </summary>
    Dictionary<DataKey, ObscuredInt> userDatas = new Dictionary<DataKey, ObscuredInt>();
    //玩家充值数据
    Dictionary<string, PayData> payDatas = new Dictionary<string, PayData>();
    //玩家充值预约数据
    List<PrePayData> prePayDatas = new List<PrePayData>();

    /// <summary>
    /// First access builds the pooled instance and loads its data; Awake also calls LoadData, and
    /// the isLoad flag keeps that to one load.
    /// </summary>
    public static UDStatistics instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = MonoInstancePool.getInstance<UDStatistics>();
                mInstance.LoadData();
            }
            return mInstance;
        }
    }
    /// <summary>
    /// Only clears the static reference, so the next instance access creates and loads a fresh
    /// object.
    /// </summary>
    public static void DestroyInstance()
    {
        mInstance = null;
    }

    bool isLoad = false;     //是否加载过数据库

    bool needSave = false;
    bool isDebug = false;

    void Awake()
    {
        LoadData();
    }
    void Start()
    {
        // Subscribes to the main hero's fight value so the UserFight counter follows it;
        // HeroManager must be able to return the main hero by Start.
        HeroManager.instance.getMainHero().LoginEventOnFight(EventSetUserFight);
    }
    void LateUpdate()
    {
        if (needSave)
        {//有数据更新时才回存，所以此处正常不会每帧写入数据库，所以放在LateUpdate
            SaveData();
        }
    }
    /// <summary>我方实时战力区段统计</summary>
    void EventSetUserFight(int fight)
    {
        SetGlobalData(DataKey.UserFight, fight);
    }
    /// <summary>设置变量</summary>
    public void SetGlobalData(DataKey key, int value)
    {
        // The indexer read needs the key to exist, which InitUserData ensures for every DataKey.
        // An equal value leaves the dirty flag untouched, so no save is scheduled.
        if (userDatas[key] != value)
        {
            userDatas[key] = value;

            needSave = true;
        }
    }
    /// <summary>对某变量累加</summary>
    public void AddGlobalData(DataKey key, int addValue)
    {
        // Zero adds are skipped so they schedule no save; negative values subtract.
        if (addValue != 0)
        {
            userDatas[key] += addValue;

            needSave = true;
        }
    }
    /// <summary>
    /// Counts each purchase twice, once under the item name and once under the pay id, so either
    /// can be looked up; buying 'pack' with id 'p1' twice leaves both entries at count 2.
    /// </summary>
    public void AddPayData(string name, string payId)
    {
        if (!payDatas.ContainsKey(name))
        {
            payDatas.Add(name, new PayData(payId, name, 1));
        }
        else
        {
            payDatas[name].count++;
            payDatas[name].id = payId;
        }
        if (!payDatas.ContainsKey(payId))
        {
            payDatas.Add(payId, new PayData(payId, name, 1));
        }
        else
        {
            payDatas[payId].id = payId;
            payDatas[payId].name = name;
            payDatas[payId].count++;
        }
        needSave = true;//字典添加无法触发属性劫持
    }
    public void AddPrePayData(string iap, string name, int price, string payTime)
    {
        prePayDatas.Add(new PrePayData(iap, name, price, payTime));
        needSave = true;
    }

    public void SaveData()
    {
        // Cleared first; all three blobs are rewritten on every save, whichever one changed.
        needSave = false;
        string json = ConvertDataToJson();
        PlayerPrefsX.SetString(UDKEY, json);
        string payJson = GetPayJson();
        PlayerPrefsX.SetString(UDPAY, payJson);
        string prePayJson = GetPrePayJson();
        PlayerPrefsX.SetString(UDPREPAY, prePayJson);
        if (isDebug)
        {
            Debug.Log(" ---------------------- Save Data and json : " + json);
        }
    }
    public void LoadData()
    {
        if (isLoad == false)
        {//加载过的数据不在加载
            // Missing keys read as empty strings, which InitUserData treats as no stored data.
            string json = PlayerPrefsX.GetString(UDKEY, string.Empty);
            string payJson = PlayerPrefsX.GetString(UDPAY, string.Empty);
            string prePayJson = PlayerPrefsX.GetString(UDPREPAY, string.Empty);
            InitUserData(json, payJson, prePayJson);
            isLoad = true;
            // Loading fills the collections without marking them dirty, and any earlier flag is
            // discarded, so a load alone never triggers a save.
            needSave = false;
            if (isDebug)
            {
                Debug.Log(" ---------------------- Load Data and json : " + json);
            }
        }
    }

    /// <summary>全局变量转json</summary>
    private string ConvertDataToJson()
    {
        string json = string.Empty;
        var jsonClass = new JSONClass();
        // One entry per DataKey member, named by the member, such as {"UserFight":1200,...}.
        DataKey[] values = KMTools.EnumConvertArray<DataKey>();
        foreach (DataKey key in values)
        {
            jsonClass.Add(key.ToString(), new JSONData(userDatas[key]) );
        }
        json = jsonClass.ToString();
        return json;
    }

    /// <summary>从json中加载全局变量</summary>
    private void InitUserData(string userJson, string payJson, string prePayJson)
    {
        DataKey[] values = KMTools.EnumConvertArray<DataKey>();
        // With no saved counters every key starts at the default. Otherwise keys absent from the
        // saved object also get the default and log a warning, so members added later still load.
        if (string.IsNullOrEmpty(userJson))
        {
            foreach (DataKey key in values)
            {
                userDatas.Add(key, GetDefaultUserValue(key));
            }
        }
        else
        {
            JSONNode node = JSON.Parse(userJson);
            JSONClass sdJson = node.AsObject;
            foreach (DataKey key in values)
            {
                if (sdJson.hasKey(key.ToString()))
                {
                    userDatas.Add(key, sdJson[key.ToString()].AsInt );
                }
                else
                {
                    userDatas.Add(key, GetDefaultUserValue(key));
                    Debug.LogWarning(" Don't this key " + key.ToString());
                }
            }
        }
        if (!string.IsNullOrEmpty(payJson))
        {
            var json = JSON.Parse(payJson);
            var payClass = json.AsObject;
            // Each tally entry is keyed by a name or a pay id. Its name falls back to that key
            // when the field is missing or empty, and its count is read as an int.
            for(int i=0;i<json.Count;i++)
            {
                string key = payClass.key(i);
                var payData = JSON.Parse(payClass[key].ToString());
                var id = payData["id"].ToString();
                string name = key;

                if (payData["name"]!=null && !string.IsNullOrEmpty(payData["name"].ToString()))
                {
                    name = payData["name"].ToString();
                }
                int count = payData["count"].AsInt;
                if(isDebug)
                {
                    Debug.Log(json.ToString());
                    
                    Debug.Log(json.Count+"--key--"+ key + "--id--" + id + "--count--" + count);
                }

                payDatas.Add(key,new PayData(id,name,count));
                
            }
        }
        // Cleared so the list holds exactly the stored array.
        prePayDatas.Clear();
        if (!string.IsNullOrEmpty(prePayJson))
        {
            var json = JSON.Parse(prePayJson);
            var payClass = json.AsArray;
            for (int i = 0; i < payClass.Count; i++)
            {
                var payData = JSON.Parse(payClass[i].ToString());
                string iap = payData["iap"].ToString();
                string name =payData["name"].ToString();
                int price = payData["price"].AsInt;
                string payTime = payData["payTime"].ToString();
                if (isDebug)
                {
                    Debug.Log(json.ToString());

                    Debug.Log(payClass.Count + "--iap--" + iap + "--name--" + name + "--price--" + price + "--payTime--" + payTime);
                }

                prePayDatas.Add(new PrePayData(iap,name,price, payTime));

            }            
        }

    }
    /// <summary>
    /// Every counter defaults to 0.
    /// </summary>
    int GetDefaultUserValue(DataKey key)
    {
        return 0;//默认值
    }
    /// <summary>玩家全局数据</summary>
    public static int GetValue(DataKey key)
    {
        // Goes through instance, so the first call also creates the object and loads stored data.
        return instance.userDatas[key];
    }
    #region 玩家付费数据临时存储 JSON序列化存储数据
    public string GetPayJson()
    {
        // An empty tally saves as an empty string, which InitUserData skips on load.
        if (payDatas.Count == 0)
        {
            return string.Empty;
        }
        var jsonClass = new JSONClass();
        for(int i=0;i< payDatas.Count;i++)
        {
            // Each entry is written under its dictionary key, so both the name entry and the pay
            // id entry survive a save and reload.
            jsonClass.Add(payDatas.ElementAt(i).Key, PayDataToJson(payDatas.ElementAt(i).Value));
        }
        return jsonClass.ToString() ;
    }

    public string GetPrePayJson()
    {
        if (prePayDatas.Count == 0)
        {
            return string.Empty;
        }
        var jsonClass = new JSONArray();
        for (int i = 0; i < prePayDatas.Count; i++)
        {
            jsonClass.Add(PrePayDataToJson(prePayDatas[i]));
        }
        return jsonClass.ToString();
    }

    private JSONClass PayDataToJson(PayData data)
    {
        var jsonClass = new JSONClass();

        jsonClass.Add("id",new JSONString(data.id));

        jsonClass.Add("name", new JSONString(data.name));
        // Count is a JSON number so loading can read it back with AsInt; id and name are strings.
        jsonClass.Add("count", new JSONData(data.count));
        Debug.Log(jsonClass.ToString());
        Debug.Log(jsonClass.AsObject.ToString());
        return jsonClass;
    }
    private JSONClass PrePayDataToJson(PrePayData data)
    {
        var jsonClass = new JSONClass();

        jsonClass.Add("iap", new JSONString(data.iap));

        jsonClass.Add("name", new JSONString(data.name));
        // Price is stored as a number for AsInt on load; the other fields are strings.
        jsonClass.Add("price", new JSONData(data.price));
        jsonClass.Add("payTime", new JSONString(data.payTime));
        Debug.Log(jsonClass.ToString());
        Debug.Log(jsonClass.AsObject.ToString());
        return jsonClass;
    }
    #endregion
}
