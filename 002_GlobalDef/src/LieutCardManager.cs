/*
 * Tracks which general cards the player has collected, keyed by name so that different-star
 * versions of one general share a single card, and turns them into stat bonuses. LoadData reads
 * saved ids and seen flags from PlayerPrefs, and Init then rebuilds the display list and raw bonus
 * list. While the isUpdate flag is set, UpdateData (polled every twentieth frame) adds collection
 * set bonuses, merges bonuses by target and property, schedules a hero refresh and saves. GetProp
 * readers return the merged bonuses per target.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using LitJson;
using System;

public class LieutCardManager : MonoBehaviour {
    /// <summary>
    /// Built lazily by dictAllLieut; maps each general name to all of its template ids.
    /// </summary>
    private Dictionary<string, List<int>> mAllLieut;
    /// <summary>
    /// Maps each name to the template id currently held for it, one id per name.
    /// </summary>
    private Dictionary<string, int> dictLieutExisting = new Dictionary<string, int>();
    public List<HeroItem> showList = new List<HeroItem>();
    public List<LieutProp> props = new List<LieutProp>();
    /// <summary>
    /// Raw bonuses from owned cards and set bonuses, possibly several per target and property;
    /// UpdateProps sums them into props.
    /// </summary>
    List<LieutProp> listAllProp = new List<LieutProp>();                                //将专家经过动态计算的Prop全部 加入
    private Dictionary<GlobalDef.LieutPropTarget, List<LieutProp>> dictPropsByTarget = new Dictionary<GlobalDef.LieutPropTarget, List<LieutProp>>();

    /// <summary>
    /// Dirty flag: UpdateData does nothing until this is true and Init has run.
    /// </summary>
    private bool isUpdate = true;
    /// <summary>
    /// Saved card ids mapped to whether the player has viewed them; false marks a new card.
    /// </summary>
    private Dictionary<int, bool> localDatas = new Dictionary<int, bool>();
    //---------------collections-------------------
    private Dictionary<Enum, int> countByCollect = new Dictionary<Enum, int>();
    /// <summary>
    /// A set bonus is granted once this many owned five-star cards share the camp or hero type.
    /// </summary>
    public static Dictionary<Enum, int> limitCount = new Dictionary<Enum, int>() {
        {GlobalDef.HeroType.Assassin,4 },
        {GlobalDef.HeroType.BraveWarrior,7 },
        {GlobalDef.HeroType.Spear,5 },
        {GlobalDef.HeroType.Archer, 5 },
        {GlobalDef.HeroType.Adviser, 10 },
        {GlobalDef.CampType.Wei, 8 },
        {GlobalDef.CampType.Shu, 7 },
        {GlobalDef.CampType.Wu, 8},
        {GlobalDef.CampType.Qun, 8 }
    };
    /// <summary>
    /// UpdateColliection counts a camp or type only when its entry here is true. It indexes this
    /// table directly, so every camp and type of an owned card needs an entry.
    /// </summary>
    public static Dictionary<Enum, bool> openFunc = new Dictionary<Enum, bool>() {
        {GlobalDef.HeroType.Assassin,true },
        {GlobalDef.HeroType.BraveWarrior,true},
        {GlobalDef.HeroType.Spear,true},
        {GlobalDef.HeroType.Archer,true},
        {GlobalDef.HeroType.Adviser,true},
        {GlobalDef.CampType.Wei, true},
        {GlobalDef.CampType.Shu, true },
        {GlobalDef.CampType.Wu,true },
        {GlobalDef.CampType.Qun, true },
    };
    private bool mIsRedPoint;
    private bool isRefreshRedPointByUpdate = false;
    /// <summary>
    /// Five-star set-bonus props per camp or type, refilled by Init; the dictionary below records
    /// which of them were already granted.
    /// </summary>
    private static Dictionary<Enum, LieutProp> propsByCollection = new Dictionary<Enum, LieutProp>();
    private static Dictionary<Enum, LieutProp> addedPropsByColliection = new Dictionary<Enum, LieutProp>();
    //_------------end collection-----------
    private bool isInit = false;
    public static LieutCardManager instance {
        get {

            LieutCardManager instance = MonoInstancePool.getInstance<LieutCardManager>(true);
            return instance;
        }
    }
    // 一把代码中所有的将领进行分类 ， 只有 name Key  （同名不同色的不重复添加）
    Dictionary<string, List<int>> dictAllLieut {
        get {
            // Built once. The loop starts at index 1 of allID, so the entry at index 0 is not
            // grouped. Ids are appended in allID order, so the first id listed for a name is the
            // one shown for a card not yet owned.
            if (mAllLieut == null) {
                mAllLieut = new Dictionary<string, List<int>>();
                for (int i = 1; i < StaticHero.Instance().allID.Length; i++) {
                    int id = StaticHero.Instance().allID[i];
                    string name = HeroItem.GetData(id).name;
                    if (mAllLieut.ContainsKey(name)) {
                        mAllLieut[name].Add(id);
                    } else {
                        List<int> listValues = new List<int>();
                        listValues.Add(id);
                        mAllLieut.Add(name, listValues);
                    }
                }
            }
            return mAllLieut;
        }
    }

    public bool isRedPoint {
        get {
            return mIsRedPoint;
        }
        // Notifies the main menu only when the value actually changes.
        private set {
            if (value != mIsRedPoint) {
                mIsRedPoint = value;
                if (MainMenuManager.instance != null) MainMenuManager.instance.checkLieutCard();
            }
        }
    }
    /// <summary>
    /// Rebuilds everything from localDatas, so LoadData must have filled it first. Each camp and
    /// type gets its five-star bonus row; for example, hero type 8 becomes row 107005 in
    /// CalcByHeroType.
    /// </summary>
    void Init() {
        isInit = true;
        propsByCollection.Clear();  //service
        addedPropsByColliection.Clear();
        propsByCollection.Add(GlobalDef.HeroType.Assassin, new LieutProp().CalcByHeroType(8, 5));
        propsByCollection.Add(GlobalDef.HeroType.BraveWarrior, new LieutProp().CalcByHeroType(9, 5));
        propsByCollection.Add(GlobalDef.HeroType.Spear, new LieutProp().CalcByHeroType(10, 5));
        propsByCollection.Add(GlobalDef.HeroType.Archer, new LieutProp().CalcByHeroType(11, 5));
        propsByCollection.Add(GlobalDef.HeroType.Adviser, new LieutProp().CalcByHeroType(12, 5));
        propsByCollection.Add(GlobalDef.CampType.Wei, new LieutProp().CalcByCamp(6, 5));
        propsByCollection.Add(GlobalDef.CampType.Shu, new LieutProp().CalcByCamp(7, 5));
        propsByCollection.Add(GlobalDef.CampType.Wu, new LieutProp().CalcByCamp(8, 5));
        propsByCollection.Add(GlobalDef.CampType.Qun, new LieutProp().CalcByCamp(9, 5));
        //-------------------------------
        dictLieutExisting.Clear();
        Dictionary<string, int> dictUnExist = new Dictionary<string, int>();
        //添加已经存在的
        showList.Clear();
        listAllProp.Clear();
        foreach (int id in localDatas.Keys) {
            string name = HeroItem.GetData(id).name;
            // Add throws on a repeated name, so localDatas must hold at most one id per name,
            // which RefreshLocal and ResetLocal maintain.
            dictLieutExisting.Add(name, id);
        }
        for (int i = 0; i < dictAllLieut.Count; i++) {
            string name = dictAllLieut.ElementAt(i).Key;
            if (!dictLieutExisting.ContainsKey(name)) {
                // An unowned name is shown with the first id listed for it.
                dictUnExist.Add(name, dictAllLieut[name][0]);
            }
        }
        //对已有的进行添加
        foreach (int id in dictLieutExisting.Values) {
            if (id < 1) {
                Debug.LogError("this id is error " + id);
                continue;
            }
            HeroItem item = new HeroItem(id);
            item.isOpen = true;
            // A saved false (not yet viewed) marks the card as new.
            item.isNew = localDatas[id] ? false : true;
            foreach (LieutProp prop in item.props) {
                AddPropToAll(prop);                                                   //用 item.props 计算出一个没有内部重复的 数据
            }
            showList.Add(item);
        }
        foreach (int id in dictUnExist.Values) {           //添加未存在的
            if (id < 1) {
                Debug.LogError("this id is error " + id);
                continue;
            }
            HeroItem item = new HeroItem(id);
            item.isOpen = false;
            showList.Add(item);
        }
        // Sorted by descending template id.
        showList.Sort(CompareToShow);
        // Forces UpdateData to run now, even if nothing else raised the flag.
        isUpdate = true;
        UpdateData();
    }

    void OnEnable() {
        UpdateData();
    }
    void Update() {
        // Polls every twentieth frame; UpdateData returns at once unless isUpdate is set.
        if (Time.frameCount % 20 == 0) {
            UpdateData();
        }
    }
    // update descriptor AND save Local data
    void UpdateData() {
        if (isUpdate && isInit) {
            // Clearing the flag first means a change made during this pass waits for the next
            // poll.
            isUpdate = false;
            bool isNotCollectAll = false;
            foreach (bool isLook in localDatas.Values) {
                if (!isLook) {
                    isNotCollectAll = true;
                    break;
                }
            }
            // While isRefreshRedPointByUpdate is false, the red point keeps the value that was
            // loaded or set elsewhere instead of following the unseen cards.
            if (!isRefreshRedPointByUpdate) { //清空后获取新的红点数据后不再更新红点数据
                ;
            } else {
                this.isRedPoint = isNotCollectAll;
            }
            // Set bonuses must enter listAllProp before UpdateProps merges it, or they miss this
            // pass.
            UpdateColliection();
            UpdateProps();
            // Heroes refresh 0.2 seconds later, reading the props just merged.
            Invoke("UpdateHeroData", 0.2f);
            SaveData();
        }
    }
    void UpdateHeroData() {
        // The main hero and then every general refresh their properties, which read the merged
        // bonuses through GetProp.
        if (HeroManager.instance && HeroManager.instance.getMainHero() != null) HeroManager.instance.getMainHero().refreshProperty();
        Dictionary<int, HeroData> dictAllHero = HeroManager.instance.getGeneralDict();
        foreach (KeyValuePair<int, HeroData> item in dictAllHero) {
            if (item.Value != null) item.Value.refreshProperty(); //刷新属性
        }
    }

    void UpdateColliection() {
        countByCollect.Clear();
        foreach (string name in dictLieutExisting.Keys) {
            int id = dictLieutExisting[name];
            HeroItem item = HeroItem.GetData(id);
            // Only five-star cards count toward camp and type collections.
            if (item.star >= 5) {  //更新总数为 五星
                if (openFunc[item.camp]) {
                    AddCountToDict(item.camp);
                }
                if (openFunc[item.hero_type]) {
                    AddCountToDict(item.hero_type);
                }
            }
        }
        // For example, with the Assassin limit of 4, the fourth owned five-star assassin adds the
        // assassin bonus to listAllProp.
        for (int i = 0; i < limitCount.Count; i++) {
            Enum character = limitCount.ElementAt(i).Key;
            // addedPropsByColliection is static and is cleared in Init. Each set bonus is
            // therefore added to listAllProp at most once per load.
            if (!addedPropsByColliection.ContainsKey(character) && countByCollect.ContainsKey(character) && countByCollect[character] >= limitCount[character]) {
                addedPropsByColliection.Add(character, propsByCollection[character]);
                AddPropToAll(propsByCollection[character]);
            }
        }
    }

    void UpdateProps() {
        props.Clear();
        dictPropsByTarget.Clear();
        // Each raw prop is folded into the first merged prop with the same target and property
        // through operator +, which adds its value; otherwise a copy is appended. Because copies
        // are stored, values in listAllProp stay unchanged and repeated runs do not compound. Two
        // raw props worth 5 and 3 for one target and property become one prop worth 8.
        for (int i = 0; i < listAllProp.Count; i++) {
            LieutProp p1 = listAllProp[i];
            bool add = true;
            foreach (LieutProp p in props) {
                if (p + p1) {
                    add = false;
                    break;
                }
            }
            if (add) {
                LieutProp p2 = new LieutProp(p1);
                props.Add(p2);
            }
        }
        // After merging, each target holds at most one prop per property, which the GetProp
        // methods rely on when they Add by property.
        for (int i = 0; i < props.Count; i++) {
            AddPropToDict(props[i]);
        }
    }

    private void AddPropToDict(LieutProp p) {// 注：局部计算
        if (!dictPropsByTarget.ContainsKey(p.target)) {
            List<LieutProp> listValues = new List<LieutProp>();
            listValues.Add(p);
            dictPropsByTarget.Add(p.target, listValues);
        } else {
            dictPropsByTarget[p.target].Add(p);
        }
    }
    private void AddCountToDict(Enum e) {
        if (countByCollect.ContainsKey(e)) {
            countByCollect[e]++;
        } else {
            countByCollect.Add(e, 1);
        }
    }

    //applet //新获取一个武将时（增加一个碎片， 只能根据名字区分武将）
    public void AddLieut(int id) {
        // Cards are matched by name; an id whose name has no card in showList is ignored.
        HeroItem item = HeroItem.GetData(id);
        HeroItem heroItem = GetHeroItemByName(item.name);
        if (heroItem == null) {
            return;
        }
        // For a name already owned, only a higher star replaces the held id and its saved entry;
        // an equal or lower star changes nothing.
        if (dictLieutExisting.Keys.Contains<string>(item.name)) {
            int newStar = item.star;
            int oldStarId = dictLieutExisting[item.name];
            int oldStar = HeroItem.GetData(oldStarId).star;
            if (newStar > oldStar) {
                RefreshLocal(id);
                heroItem.templateID = id;
                heroItem.isNew = true;
                dictLieutExisting[item.name] = id;
            }
        } else {
            // For a new name, the card is opened, its bonuses go into the raw list, and it is
            // saved as unseen, which raises the update and red-point flags.
            heroItem.isOpen = true;
            heroItem.isNew = true;
            heroItem.templateID = id;
            dictLieutExisting.Add(item.name, item.templateID);
            foreach (LieutProp prop in heroItem.props) {      //存在的武将添加武将
                AddPropToAll(prop);
            }
            AddLocal(id);
        }
    }
    //武将新获得时 , 设置状态为新
    void AddLocal(int id) {
        // An id already saved keeps its seen flag.
        if (localDatas.ContainsKey(id)) {
            return;
        }
        localDatas.Add(id, false);
        isRedPoint = true;
        isUpdate = true;
    }

    void RefreshLocal(int id) {
        string name = HeroItem.GetData(id).name;
        // Finds the first saved id with the same name and, if it differs, swaps that entry for the
        // new id marked as unseen. The loop breaks right after the removal, so enumeration does
        // not go on over the changed dictionary.
        for (int j = 0; j < localDatas.Count; j++) {
            if (name == HeroItem.GetData(localDatas.ElementAt(j).Key).name) {
                if (id != localDatas.ElementAt(j).Key) {
                    localDatas.Remove(localDatas.ElementAt(j).Key);
                    AddLocal(id);
                }
                break;
            }
        }
    }
    void AddPropToAll(LieutProp prop) {
        // List.Contains uses reference equality here because LieutProp defines == but not Equals.
        // Props with equal target and property are therefore both added, and UpdateProps merges
        // them.
        if (!listAllProp.Contains(prop)) {
            listAllProp.Add(prop);
        } else {
            Debug.LogError("already contains element!!");
        }
    }
    //在进入这个武将面板时 ， 将所有的武将状态设置为 看过
    public void RefreshLocalToLook(int id) {
        // Unknown ids are ignored; the raised flag lets the next UpdateData save the seen state.
        if (localDatas.ContainsKey(id)) {
            localDatas[id] = true;
            isUpdate = true;
        }
    }
    //service //通过名称计算出一个需要刷新的字典 （通过将所有的同名的将领添加）
    void ResetLocal() {
        // Used when nothing is saved: rebuilds one entry per name from the owned generals, keeping
        // the highest star. If one name is owned at 3 and 5 stars, the 5-star id is kept whatever
        // order the dictionary yields; on equal stars, the first one met stays.
        Dictionary<int, HeroData> m_dicHero = HeroManager.instance.getGeneralDict();
        Dictionary<string, int> dicCompare = new Dictionary<string, int>();
        foreach (HeroData item in m_dicHero.Values) {
            string name = item.name;
            int id = item.templateID;
            if (dicCompare.ContainsKey(name)) {
                if (id != dicCompare[name] && (int)item.starLevel > HeroItem.GetData(dicCompare[name]).star) {
                    dicCompare[name] = id;
                }
            } else {
                dicCompare.Add(name, id);
            }
        }
        for (int i = 0; i < dicCompare.Count; i++) {
            if (localDatas.ContainsKey(dicCompare.ElementAt(i).Value)) {
                continue;
            }
            // Each rebuilt entry goes through AddLocal, so it is saved as unseen and lights the
            // red point.
            AddLocal(dicCompare.ElementAt(i).Value);
            Debug.Log(" ----------hero is Don't add ");
        }
        isUpdate = true;
    }

    HeroItem GetHeroItemByName(string name) {
        foreach (HeroItem item in showList) {
            if (item.name == name) {
                return item;
            }
        }
        return null;
    }
    //排序
    static int CompareToShow(HeroItem x, HeroItem y) {
        // Higher template ids sort first.
        if (x.templateID > y.templateID) {
            return -1;
        } else if (x.templateID < y.templateID) {
            return 1;
        } else {
            return 0;
        }
    }

    public void SetRedPoint(bool isEnable) {
        isRedPoint = isEnable;
    }
    void SaveData() {
        // Keys and values of an unchanged dictionary enumerate in matching order, so LoadData can
        // pair the two arrays by index.
        PlayerPrefsX.SetIntArray(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_LIEUTCARD], localDatas.Keys.ToArray<int>());
        PlayerPrefsX.SetBoolArray(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_LIEUTCARD_ISTIP], localDatas.Values.ToArray<bool>());
        PlayerPrefsX.SetBoolArray(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_LIEUTCARD_REDPOINT], new bool[] { isRedPoint });
    }
    public void LoadData() {
        localDatas.Clear();
        // ids and isReads are read as parallel arrays; isReads needs at least as many entries as
        // ids.
        int[] ids = PlayerPrefsX.GetIntArray(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_LIEUTCARD]);
        bool[] isReads = PlayerPrefsX.GetBoolArray(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_LIEUTCARD_ISTIP]);
        for (int i = 0; i < ids.Length; i++) {
            localDatas.Add(ids[i], isReads[i]);
        }
        // An empty save is rebuilt from the owned generals.
        if (localDatas.Count == 0) {
            ResetLocal();
        }
        if (!isRefreshRedPointByUpdate) { //清空后获取新的红点数据后不再更新红点数据
            bool[] redPointDatas = PlayerPrefsX.GetBoolArray(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_LIEUTCARD_REDPOINT]);
            if (redPointDatas != null && redPointDatas.Length > 0) {
                this.isRedPoint = redPointDatas[0];
            }
        }
        // Init runs last so it sees the loaded or rebuilt entries.
        Init();
    }
    //将指定武将的加成信息返回
    //service   //status
    public Dictionary<GlobalDef.NewHeroProperty, float> GetProp(GlobalDef.HeroType ht, GlobalDef.CampType ct) {
        Dictionary<GlobalDef.NewHeroProperty, float> dictProps = new Dictionary<GlobalDef.NewHeroProperty, float>();
        Dictionary<GlobalDef.NewHeroProperty, float> htDictProp = GetProp(ht);
        Dictionary<GlobalDef.NewHeroProperty, float> ctDictProp = GetProp(ct);
        for (int i = 0; i < htDictProp.Count; i++) {
            var item = htDictProp.ElementAt(i);
            GlobalDef.NewHeroProperty pType = item.Key;
            float value = item.Value;
            if (dictProps.ContainsKey(pType)) {
                dictProps[pType] += value;
            } else {
                dictProps.Add(pType, value);
            }
        }
        for (int i = 0; i < ctDictProp.Count; i++) {
            var item = ctDictProp.ElementAt(i);
            GlobalDef.NewHeroProperty pType = item.Key;
            float value = item.Value;
            if (dictProps.ContainsKey(pType)) {
                dictProps[pType] += value;
            } else {
                dictProps.Add(pType, value);
            }
        }
        return dictProps;
    }
    //service
    public Dictionary<GlobalDef.NewHeroProperty, float> GetProp(GlobalDef.CampType ct) {
        Dictionary<GlobalDef.NewHeroProperty, float> dictProps = new Dictionary<GlobalDef.NewHeroProperty, float>();
        // Camp values map to bonus targets offset by 7, so camp 1 reads target 8. Hero types in
        // the next method map one to one.
        int ctInt = (int)ct;
        ctInt += 7;
        GlobalDef.LieutPropTarget target = (GlobalDef.LieutPropTarget)ctInt;
        if (dictPropsByTarget.ContainsKey(target)) {
            for (int i = 0; i < dictPropsByTarget[target].Count; i++)
                dictProps.Add(dictPropsByTarget[target][i].pType, dictPropsByTarget[target][i].value);
        }
        return dictProps;
    }
    //service
    public Dictionary<GlobalDef.NewHeroProperty, float> GetProp(GlobalDef.HeroType ht) {
        Dictionary<GlobalDef.NewHeroProperty, float> dictProps = new Dictionary<GlobalDef.NewHeroProperty, float>();
        int htInt = (int)ht;
        GlobalDef.LieutPropTarget target = (GlobalDef.LieutPropTarget)htInt;
        if (dictPropsByTarget.ContainsKey(target)) {
            for (int i = 0; i < dictPropsByTarget[target].Count; i++)
                dictProps.Add(dictPropsByTarget[target][i].pType, dictPropsByTarget[target][i].value);
        }
        return dictProps;
    }
    public Dictionary<GlobalDef.NewHeroProperty, float> GetPropByXHD() {
        Dictionary<GlobalDef.NewHeroProperty, float> dictProps = new Dictionary<GlobalDef.NewHeroProperty, float>();
        // Same lookup as above for the XiaoHD target alone.
        if (dictPropsByTarget.ContainsKey(GlobalDef.LieutPropTarget.XiaoHD)) {
            for (int i = 0; i < dictPropsByTarget[GlobalDef.LieutPropTarget.XiaoHD].Count; i++)
                dictProps.Add(dictPropsByTarget[GlobalDef.LieutPropTarget.XiaoHD][i].pType, dictPropsByTarget[GlobalDef.LieutPropTarget.XiaoHD][i].value);
        }
        return dictProps;
    }
}
/// 专家专用Prop
public class LieutProp {
    /// <summary>
    /// One bonus is a target, a property type and a value, read together from one StaticIllustrated
    /// row.
    /// </summary>
    public GlobalDef.LieutPropTarget target {
        get;
        private set;
    }
    public GlobalDef.NewHeroProperty pType {
        get;
        private set;
    }
    public float value {
        get;
        private set;
    }

    public static StaticIllustrated lieutDatas {
        get {
            return StaticIllustrated.Instance();
        }
    }

    public LieutProp()    //default
    {
    }

    /// <summary>
    /// Copy constructor; UpdateProps uses it so that merging does not alter the source prop.
    /// </summary>
    public LieutProp(LieutProp target) {
        this.target = target.target;
        this.pType = target.pType;
        this.value = target.value;
    }

    /// <summary>
    /// Row id is 100000 + camp*10 + star, with star capped at 5. Camp 6 at five stars reads row
    /// 100065.
    /// </summary>
    public LieutProp CalcByCamp(int camp, int star) { // attention , star can't over five , IMPORTANT
        if (star > 5) {
            star = 5;
        }
        int id = 100000 + camp * 10 + star;
        CalcProp(id);
        return this;
    }
    /// <summary>
    /// Hero type is lowered by one before use, so type 8 at five stars reads row 100000 + 7*1000 +
    /// 5 = 107005.
    /// </summary>
    public LieutProp CalcByHeroType(int heroType, int star) { // attention , star can't over five  , IMPORTANT
        if (star > 5) {
            star = 5;
        }
        heroType--;
        int id = 100000 + heroType * 1000 + star;
        CalcProp(id);
        return this;
    }

    void CalcProp(int id) {
        this.target = (GlobalDef.LieutPropTarget)lieutDatas.getInt(id, "target");
        this.pType = (GlobalDef.NewHeroProperty)lieutDatas.getInt(id, "property_type");
        this.value = lieutDatas.getFloat(id, "value");
        // A value of -1 is logged together with its row id.
        if (value == -1) {
            Debug.Log(id);
        }
    }

    /// <summary>
    /// Returns whether target and property match and, if so, adds b's value into a, changing a
    /// itself.
    /// </summary>
    public static bool operator +(LieutProp a, LieutProp b) {
        if (a == b) {
            a.value += b.value;
            return true;
        } else {
            return false;
        }
    }

    public static bool operator -(LieutProp a, LieutProp b) {
        if (a == b) {
            a.value -= b.value;
            return true;
        }
        return false;
    }

    /// <summary>
    /// Compares target and property only, not value; both operands are dereferenced.
    /// </summary>
    public static bool operator ==(LieutProp a, LieutProp b) {
        if (a.target == b.target && a.pType == b.pType) {
            return true;
        }
        return false;
    }
    public static bool operator !=(LieutProp a, LieutProp b) {
        if (a.target == b.target && a.pType == b.pType) {
            return false;
        }
        return true;
    }
}
