/*
 * Acts as the scene-wide store for the player's main hero and the collection of recruited
 * generals, held in a dictionary keyed by slot index together with the index of the general
 * fighting alongside the main hero. Awake publishes the static instance and prepares the draw
 * tables, so the draw methods depend on Awake having run. Draws build a HeroData through
 * DrawOneGeneral and insert it with addHero. The sorting and compacting methods rewrite the slot
 * keys to 0..n-1 and move the fighting index with its hero through SetFightGeneral. Dirty flags
 * tell other screens to redraw, Update handles deferred refresh requests, and saving writes each
 * general to PlayerPrefsX under a numbered key.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;

public class HeroManager : MonoBehaviour
{
    /// <summary>
    /// Only ever assigned, to true, in OnDestroy.
    /// </summary>
    public static bool bHasDestroy;
    #region 公共变量	
	/// <summary>
	/// Assigned in Awake. SetPVPFormulaParam does nothing while it is unset.
	/// </summary>
	public static HeroManager instance = null;
	
	#endregion
	
	#region 私有变量
	/// <summary>
	/// 玩家主角动态表
	/// </summary>
	private HeroData mainHero;

    /// <summary>
    /// Static so the bag event can raise it. Update clears it and rebuilds the main hero's
    /// equipment list.
    /// </summary>
    public static bool isRefreshEquipListState;

    /// <summary>
    /// Raised by addHero. On the next Update, curGeneralIdx is assigned to itself so the main
    /// hero's general reference is looked up again after the dictionary changed.
    /// </summary>
    private bool refreshGeneral;

    /// <summary>
    /// 武将idx
    /// </summary>
    public int mCurGeneralIndex = -1;

    /// <summary>
    /// Keys are slot indexes. Sorting, saving and drawing read slots 0 to Count - 1 by key, so they
    /// expect the keys to be contiguous from 0.
    /// </summary>
    private Dictionary<int, HeroData> GeneralDict = new Dictionary<int, HeroData>();

    private ExtractionData m_extractionData = new ExtractionData();
	#endregion
	
	public HeroManager()
	{
		isDirty = false;
	}
	
	#region 公共操作
    /// <summary>
    /// The setter also points the main hero's general at the hero in that slot, or null if the slot
    /// is empty. It needs mainHero to exist, through initData or setMainHero, before any
    /// assignment.
    /// </summary>
    public int curGeneralIdx
    {
        get
        {
            return this.mCurGeneralIndex;
        }

        set
        {
            mCurGeneralIndex = value;
            this.getMainHero().general = getHero(value);
        }
    }

    public Dictionary<int, HeroData> getGeneralDict()
    {
        return GeneralDict;
    }

    /// <summary>
    /// 武将数据是否有修改
    /// </summary>
    public bool isGeneralDirty
    {
        get;
        set;
    }

    /// <summary>
    /// 武将界面是否打开
    /// </summary>
    public bool isGeneralUIShown
    {
        get;
        set;
    }

    /// <summary>
    /// 英雄主数据是否有修改
    /// </summary>
    public bool isDirty
    {
       get;
        set;
    }

    public int curSelectHero
    {
        get;
        set;
    }

    /// <summary>
    /// Stores the value divided by 100 in param. Example: key 3, value 150 stores 1.5. A new key is
    /// added and an existing key is overwritten.
    /// </summary>
    public static void SetPVPFormulaParam(int _key, int _value)
    {
        // UnityEngine.Object's bool conversion is false for a null or destroyed instance, so calls
        // made before Awake are ignored.
        if (HeroManager.instance)
        {
            if (instance.param.ContainsKey(_key))
            {
                instance.param[_key] = ((_value) / 100.0f);
            }
            else
            {
                instance.param.Add(_key, ((_value) / 100.0f));
            }
        }
    }
    private void Awake()
    {
        HeroManager.instance = this;
        m_extractionData.InitData();
    }
    /// <summary>
    /// BagManager.instance must already exist here, because the material bag's change event is
    /// subscribed to.
    /// </summary>
    private void Start()
    {
		bIsFightGeneralLevelStateDirty = true;
        this.isGeneralDirty = true;
        this.forceDrawOneNormalGeneralID = 0;
        BagManager.instance.getMaterialBag().eventOnChance += EventRefreshRedPoint;
    }

    private void Update()
    {
        if (HeroManager.isRefreshEquipListState)
        {
            // The rebuild is throttled to frames divisible by 10. Several bag changes in a row
            // cost one refresh, delayed by up to 9 frames.
            if (Time.frameCount % 10 == 0)
            {
                HeroManager.isRefreshEquipListState = false;
                this.getMainHero().equipmentList.Refresh();
            }
        }

		if (this.refreshGeneral == true)
		{
			// The self-assignment is there only to rerun the setter's general lookup.
			this.curGeneralIdx = this.curGeneralIdx;
			this.refreshGeneral = false;
		}
    }

    private void OnDestroy()
    {
        bHasDestroy = true;
        this.GeneralDict.Clear();
        this.GeneralDict = null;
    }

    private void EventRefreshRedPoint()
    {
        HeroManager.isRefreshEquipListState = true;
    }

    /// <summary>
    /// Empties the generals and resets the display selection. The fighting index is left as it is.
    /// </summary>
    public void clear()
    {
        this.GeneralDict.Clear();
        this.curSelectHero = 0;
    }

	/// <summary>
	/// 初始化英雄数据
	/// </summary>
	public void initData()
	{
        if (this.mainHero == null) 
        {
            this.mainHero = new HeroData();
        }
        
		this.mainHero.parseData(100001);
        this.mainHero.bIsGeneral = false;
        this.mainHero.GetSkillManager().InitHeroSkillList();
        
		for (int index = 0; index < InitData.instance().initEquipment.Length; index++)
		{
			LocalEquipData leData = new LocalEquipData(InitData.instance().initEquipment[index], 0, 0, 0);
			EquipmentItem equipItem = new EquipmentItem(leData);
			this.mainHero.equipmentList.SwitchItem(equipItem, true);
		}
	}

    /// <summary>
    /// Starts a fresh general list. Random.Range with int arguments excludes the upper bound, so
    /// one of initGeneral entries 0 to 4 is picked. It is drawn only if its id is positive, and it
    /// lands in slot 0 because the dictionary is empty.
    /// </summary>
    public void addGeneralHero()
    {
        this.GeneralDict.Clear();
        this.curGeneralIdx = 0;
        int nIdx = UnityEngine.Random.Range(0, 5);
        if (InitData.instance().initGeneral[nIdx] > 0)
        {
            DrawOneGeneral(InitData.instance().initGeneral[nIdx]);
        }
    }

    /// <summary>
    /// Builds a general from its template, equips its own template weapon, and inserts it at the
    /// given slot through addHero.
    /// </summary>
    private void addGeneral(int templateID, int idx)
    {
        HeroData data = new HeroData();
        data.parseData(templateID);
        data.GetSkillManager().InitGeneralSkillList();
		LocalEquipData leData = new LocalEquipData(data.equipmentId, 0, 0, 0);
		EquipmentItem equipItem = new EquipmentItem(leData);
		data.equipmentList.SwitchItem(equipItem, true);
        addHero(idx, data);
    }

    public int getGeneralCount()
    {
        return this.GeneralDict.Count;
    }

	/// <summary>
	/// Returns true when the general count has reached the limit in global parameter 850027.
	/// Example: 30 generals with a limit of 30 gives true. During guide modules 3, 17 and 12 it
	/// always returns false.
	/// </summary>
	public bool CheckGeneralMaxLimit()
	{
		bool can = false;	
		GuideLocalData loc = MonoInstancePool.getInstance<GuideLocalData>();
		if(loc.curGuideModule == 3 || loc.curGuideModule == 17 || loc.curGuideModule == 12)
		{
			//---新手引导中不需要进行判断
		}else
		{
			int _bagnum = getGeneralCount();
			//---检查将领最大值
			int _maxLimit = StaticGlobal_parameter.Instance().getInt(850027, "parameter");
			can = _bagnum >= _maxLimit;
		}
		return can;
	}
	
    /// <summary>
    /// A slot that is already taken is logged and left unchanged. Otherwise the hero's generalIdx
    /// is set to the slot, the card manager is notified, and a general refresh is queued for the
    /// next Update.
    /// </summary>
    public void addHero(int idx, HeroData data)
    {
        if (this.GeneralDict.ContainsKey(idx))
        {
            Debug.LogError("already has this hero! templateID: " + idx);
            return;
        }

        if (data == null)
        {
            Debug.LogError("hero data is null, templateID: " + idx);
        }

        data.generalIdx = idx;
        this.GeneralDict.Add(idx, data);

        this.isGeneralDirty = true;
        LieutCardManager.instance.AddLieut(data.templateID);
		this.refreshGeneral = true;
    }

    /// <summary>
    /// Removing a slot leaves a gap in the keys. RemoveEmptyGeneral closes such gaps.
    /// </summary>
    public void removeHero(int idx, HeroData data = null)
    {
        if (!this.GeneralDict.ContainsKey(idx))
        {
            Debuger.LogError("have not this hero! guid: " + idx);
            return;
        }
        this.GeneralDict.Remove(idx);
    }

    /// <summary>
    /// Sorts slots 0 to count - 1 in place, highest level first and then highest star level, by
    /// swapping values between keys. oldIdx follows the fighting general through each swap.
    /// Example: levels [3, 5] with fighting slot 0 become [5, 3] with fighting slot 1.
    /// </summary>
    public void SortGeneralDict(bool bSave = true)
    {
        int oldIdx = curGeneralIdx;
        int count = this.GeneralDict.Count;
        for(int i=0; i<count-1; ++i)
        {
            HeroData curHero = this.GeneralDict[i];
            for(int k=i+1; k<count; ++k)
            {
                HeroData otherHero = this.GeneralDict[k];
                // && binds tighter than ||, so this reads: higher level, or equal level with more
                // stars.
                if (otherHero.level > curHero.level || otherHero.level == curHero.level && otherHero.starLevel > curHero.starLevel)
                {
                    this.GeneralDict[i] = otherHero;
                    this.GeneralDict[k] = curHero;
                    curHero = otherHero;
                    if (oldIdx == k)
                    {
                        oldIdx = i;
                    }
                    else if (oldIdx == i)
                    {
                        oldIdx = k;
                    }
                }
            }
        }
        SetFightGeneral(oldIdx, bSave);
		if(bSave)
		{
			saveGeneralHero();
		}
        this.isGeneralDirty = true;
    }

    /// <summary>
    /// Puts the fighting general in slot 0 first, then sorts only slots 1 and up, so slot 0 stays
    /// the fighting one. newIdx tracks where the caller's oldIdx hero ends up. Example: fighting
    /// slot 2 with oldIdx 2 swaps with slot 0 and yields newIdx 0.
    /// </summary>
    public void SortGeneralDict2(int oldIdx, out int newIdx, bool bSave = true)
    {
        newIdx = oldIdx;
        if (this.GeneralDict.ContainsKey(0) && this.curGeneralIdx > 0)
        {
            HeroData tmp = this.GeneralDict[this.curGeneralIdx];
            this.GeneralDict[this.curGeneralIdx] = this.GeneralDict[0];
            this.GeneralDict[0] = tmp;
            if (newIdx == this.curGeneralIdx)
            {
                newIdx = 0;
            }
            SetFightGeneral(0, bSave);
        }
        int count = this.GeneralDict.Count;
        for (int i = 1; i < count-1; ++i)
        {
            HeroData curHero = this.GeneralDict[i];
            for (int k = i + 1; k < count; ++k)
            {
                HeroData otherHero = this.GeneralDict[k];
                if (otherHero.level > curHero.level || otherHero.level == curHero.level && otherHero.starLevel > curHero.starLevel)
                {
                    this.GeneralDict[i] = otherHero;
                    this.GeneralDict[k] = curHero;
                    curHero = otherHero;
                    if (newIdx == k)
                    {
                        newIdx = i;
                    }
                    else if (newIdx == i)
                    {
                        newIdx = k;
                    }
                }
            }
        }

        // Keeps each hero's stored generalIdx equal to its new key after the swaps.
        for (int i = 0; i < count; ++i)
        {
            this.GeneralDict[i].generalIdx = i;
        }
        
        if (bSave)
        {
            saveGeneralHero();
        }
        this.isGeneralDirty = true;
    }

    /// <summary>
    /// Skips slot 0. Returns the earliest slot with the strictly highest star level above 0, or
    /// null when the list has fewer than two generals or none has stars.
    /// </summary>
    public HeroData GetMaxStarGeneral()
    {
        HeroData ret = null;
        int starLvl = 0;
        int count = this.GeneralDict.Count;
        for (int i = 1; i < count; ++i)
        {
            HeroData curHero = this.GeneralDict[i];
            if (curHero.starLevel > starLvl)
            {
                ret = curHero;
                starLvl = curHero.starLevel;
            }
        }
        return ret;
    }

    /// <summary>
    /// Compacts gapped keys to 0..n-1 and keeps order. Example: keys {0, 2, 5}, oldIdx 5, fighting
    /// slot 2 give newIdx 2 and fighting slot 1. If oldIdx is an empty key, newIdx becomes the slot
    /// of the next present hero.
    /// </summary>
    public void RemoveEmptyGeneral(int oldIdx, out int newIdx, bool bSave = true)
    {
        newIdx = oldIdx;
        int maxIdx = 0;
        int idx = 0;
        foreach (KeyValuePair<int, HeroData> kv in this.GeneralDict)
        {
            idx = kv.Key;
           
            maxIdx = idx > maxIdx ? idx : maxIdx;
        }

        List<HeroData> genList = new List<HeroData>();
        int i = 0;
        int fightIdx = this.curGeneralIdx;
        // maxIdx is scanned first so keys above Count are reached as well.
        for (i = 0; i <= maxIdx; ++i)
        {
            if (i == oldIdx)
            {
                newIdx = genList.Count;
            }
            if (this.GeneralDict.ContainsKey(i))
            {
                if (i == this.curGeneralIdx)
                {
                    fightIdx = genList.Count;
                }
                genList.Add(this.GeneralDict[i]);
            }
        }

        // Each hero is re-added through addHero, so generalIdx is updated, the card manager is
        // notified again for every hero, and a refresh is queued.
        this.GeneralDict.Clear();
        for (i = 0; i < genList.Count; ++i)
        {
            this.addHero(i, genList[i]);
        }
        genList.Clear();
        genList = null;

        SetFightGeneral(fightIdx,bSave);
        if (bSave)
        {
            saveGeneralHero();
        }
        this.isGeneralDirty = true;
    }

    /// <summary>
    /// Keeps only the fighting general and the generals with isExpedition set, compacts them into
    /// slots from 0, then saves.
    /// </summary>
    public void RemoveUnusedGeneral()
    {
        List<HeroData> genList = new List<HeroData>();
        int i = 0;
        int fightIdx = this.curGeneralIdx;

        for (i = 0; i <= this.GeneralDict.Count; ++i)
        {
            if (this.GeneralDict.ContainsKey(i))
            {
                HeroData curHero = this.GeneralDict[i];
                if (i == this.curGeneralIdx)
                {
                    fightIdx = genList.Count;
                    genList.Add(curHero);
                    continue;
                }
                if (curHero.isExpedition)
                {
                    genList.Add(curHero);
                }
            }
        }
        this.GeneralDict.Clear();
        for (i = 0; i < genList.Count; ++i)
        {
            this.addHero(i, genList[i]);
        }
        genList.Clear();
        genList = null;

        SetFightGeneral(fightIdx,true);
        saveGeneralHero();
        this.isGeneralDirty = true;
    }

    public HeroData getHero(int idx)
    {
        if (!this.GeneralDict.ContainsKey(idx))
        {
            return null;
        }
        return this.GeneralDict[idx];
    }

    /// <summary>
    /// 设置当前玩家
    /// </summary>
    /// <param name="data"></param>
    public void setMainHero(HeroData data)
    {
        this.mainHero = data;
    }

    public HeroData getMainHero()
    {
        return this.mainHero;
    }

    public HeroData getGeneralHero()
    {   
        return getHero(this.curGeneralIdx);
    }

    public HeroData getGeneralHeroByIdx(int idx)
    {
        return getHero(idx);
    }

    /// <summary>
    /// 获取当前出战的英雄
    /// </summary>
    /// <returns></returns>
    public List<HeroData> GetFightHeros()
    {
        List<HeroData> fightList = new List<HeroData>();
        HeroData mainhero = this.getMainHero();
        fightList.Add(mainhero);
        HeroData general = this.getGeneralHero();
        fightList.Add(general);

        return fightList;
    }

    /// <summary>
    /// Checks the range before the key. A selection outside 0 to Count - 1 returns null even if
    /// such a key exists.
    /// </summary>
    public HeroData getCurShowHero()
    {
        if (this.curSelectHero < 0 || this.curSelectHero >= this.GeneralDict.Count)
        {
            return null;
        }
        if (GeneralDict.ContainsKey(this.curSelectHero))
        {
            return this.GeneralDict[this.curSelectHero];
        }
        else
        {
            return null;
        }
    }

	/// <summary>
	/// Uses position in enumeration order through ElementAt, not slot keys. Each ElementAt walks
	/// from the start, so the scan grows with the square of the count.
	/// </summary>
	public bool hasHero(int templateID)
	{
		for (int i = 0; i < this.GeneralDict.Count; ++i)
		{
			HeroData hero = this.GeneralDict.ElementAt(i).Value;
			if (hero != null && hero.templateID == templateID)
			{
				return true;
			}
		}
		return false;
	}
	
	/// <summary>
	/// idx is a position in enumeration order, not a slot key.
	/// </summary>
	public HeroData getHeroByIdx(int idx)
	{
		if((idx < 0) || (idx >= GeneralDict.Count))
		{
			Debuger.LogError("idx out range! idx: " + idx);
			return null;
		}
		
        return this.GeneralDict.ElementAt(idx).Value;
	}
	
	public HeroData getHeroByTemplateID(int templateID)
	{        
		for (int i = 0; i < this.GeneralDict.Count; ++i)
		{
            HeroData hero = this.GeneralDict.ElementAt(i).Value;
			if (hero != null && hero.templateID == templateID)
			{
				return hero;
			}
		}
		return null;
	}

    /// <summary>
    /// Guids come from the counter in DrawOneGeneral and start at 0, so a negative guid cannot
    /// match.
    /// </summary>
    public HeroData getHeroByGuid(int guid)
    {   
        if (guid < 0)
        {
            return null;
        }

        for (int i = 0; i < this.GeneralDict.Count; ++i)
        {
            HeroData hero = this.GeneralDict.ElementAt(i).Value;
            if (hero != null && hero.guid == guid)
            {
                return hero;
            }
        }

        return null;
    }

    /// <summary>
    /// Does nothing if the slot is empty. Otherwise it moves the fighting index, marks the level
    /// state and fortress hero data as dirty, and optionally persists the choice.
    /// </summary>
    public void SetFightGeneral(int idx, bool bSave = true)
    {
        //猛将
        if (this.GeneralDict.ContainsKey(idx))
        {
            this.curGeneralIdx = idx;
			bIsFightGeneralLevelStateDirty = true;
			FortressTaskManager.instance.heroIsDirty = true;
			if(bSave)
			{
            	LocalData.instance().saveDataByType(GlobalDef.UserPro.PRO_CURFIGHT_USEGENERAL);
			}
        }
    }

    /// <summary>
    /// 招募武将
    /// </summary>
    /// <param name="heroId"></param>
    /// <returns></returns>
    public HeroData DrawOneGeneral(int heroId)
    {
        HeroData hero = new HeroData();
		hero.parseData(heroId);
       	hero.cha_type = enCharacterType.CHAR_TYPE_ATTENDANT;

        int skillid = hero.GetRandomSkillId();
        hero.GetSkillManager().Add(skillid);

        if (hero.equipmentId > 0)
        {
            LocalEquipData leData = new LocalEquipData(hero.equipmentId, 0, 0, 0);
            EquipmentItem equipItem = new EquipmentItem(leData);
            hero.equipmentList.SwitchItem(equipItem, true);
        }

        if (hero.topskillid > 0)
        {
            hero.GetSkillManager().Add(hero.topskillid);
            hero.topskilllevel = 1;
        }

        int idx = this.GeneralDict.Count;
        // The guid comes from a persistent counter. Example: a stored 7 gives guid 7 and stores 8.
        // With no key yet, the guid is 0 and the counter starts at 1.
        if (PlayerPrefsX.hasKey(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_HEROCOUNT]))
        {
            hero.guid = PlayerPrefsX.GetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_HEROCOUNT]);
            PlayerPrefsX.SetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_HEROCOUNT], hero.guid + 1);
        }
        else
        {
            hero.guid = 0;
            PlayerPrefsX.SetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_HEROCOUNT], 1);
        }

        this.addHero(idx, hero);

        SetHasNewGeneral(true);

        bIsFightGeneralLevelStateDirty = true;

        return hero;
    }

    /// <summary>
    /// 强制招募普通武将
    /// </summary>
    public int forceDrawOneNormalGeneralID
    {
        get;
        set;
    }

    /// <summary>
    /// 重点进行武将招募
    /// </summary>
    /// <returns></returns>
    public HeroData DrawOneNormalGeneral(bool bSaveLog = true)
    {
        if (bSaveLog)
        {
            SimpleJson.JsonObject jsonObj = new SimpleJson.JsonObject();
            jsonObj.Add("type", 0);
            AndroidScript.instance.LogEvent("lottery", jsonObj.ToString());
        }
        int heroID = 0;

        if (forceDrawOneNormalGeneralID > 0)
        {
            heroID = forceDrawOneNormalGeneralID;
            forceDrawOneNormalGeneralID = 0;
        }else
        {
            heroID = m_extractionData.GetNormalHero();
        }

        if (heroID == 0)
        {
            int materialId = m_extractionData.GetMaterialNormal();
            BagStruct material = BagManager.instance.getMaterialBag();
            EquipMatItem eMatItem = new EquipMatItem(materialId, 1);
			material.addItem(eMatItem, UDStatistics.DataKey.ItemByOther);
            BagManager.instance.saveData();

            LocalData.instance().SaveData();

            HeroData hd = new HeroData();
            hd.parseData(materialId);
            return hd;
        }

        HeroData data = this.DrawOneGeneral(heroID);
        LocalData.instance().SaveData();

        this.saveGeneralHero();
        return data;
    }

    /// <summary>
    /// 招募10个普通武将
    /// </summary>
    /// <returns></returns>
    public List<HeroData> DrawTenNormalGeneral()
    {
        SimpleJson.JsonObject jsonObj = new SimpleJson.JsonObject();
        jsonObj.Add("type", 1);
        AndroidScript.instance.LogEvent("lottery", jsonObj.ToString());

        List<HeroData> retList = new List<HeroData>();
        int seed = UnityEngine.Random.Range(0, 10);
        int heroID = 0;
        HeroData hd = null;

        for (int i = 0; i < 10; ++i)
        {
            if (i == seed) //随机保底
            {
                heroID = m_extractionData.GetTenMust();
            }
            else
            {
                heroID = m_extractionData.GetTenHero();
            }

            if (heroID == 0)
            {
                int materialId = m_extractionData.GetMaterialTen();
                BagStruct material = BagManager.instance.getMaterialBag();
                EquipMatItem eMatItem = new EquipMatItem(materialId, 1);
				material.addItem(eMatItem, UDStatistics.DataKey.ItemByOther);
                hd = new HeroData();
                hd.parseData(materialId);
                retList.Add(hd);
            }
            else
            {
                hd = this.DrawOneGeneral(heroID);
                retList.Add(hd);
            }
        }
        LocalData.instance().SaveData();

        this.saveGeneralHero();
        BagManager.instance.saveData();

        return retList;
    }

    /// <summary>
    /// 抽取特殊武将
    /// </summary>
    /// <returns></returns>
    public HeroData DrawOneSpecialGeneral()
    {
        SimpleJson.JsonObject jsonObj = new SimpleJson.JsonObject();
        jsonObj.Add("type", 2);
        AndroidScript.instance.LogEvent("lottery", jsonObj.ToString());

        int heroID = m_extractionData.GetSpecialHero();

        if (heroID == 0)
        {
            int materialId = m_extractionData.GetMaterialSpecial();
            BagStruct material = BagManager.instance.getMaterialBag();
            EquipMatItem eMatItem = new EquipMatItem(materialId, 1);
			material.addItem(eMatItem, UDStatistics.DataKey.ItemByOther);
            BagManager.instance.saveData();

            HeroData hd = new HeroData();
            hd.parseData(materialId);
            return hd;
        }

        HeroData data = this.DrawOneGeneral(heroID);
        LocalData.instance().SaveData();

        this.saveGeneralHero();
        return data;
    }
	
	/// <summary>
	/// 保存主英雄数据
	/// </summary>
	public void saveMainHero()
	{
		HeroManager manager	= MonoInstancePool.getInstance<HeroManager>();
		HeroData data = manager.getMainHero();
		
		LocalHeroData lhData = data.localHeroData();
		
		int[] arrData	= lhData.serializeArrData();
        int[] arrData2 = lhData.serializeArrData2();

		PlayerPrefsX.SetIntArray(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_MAINHERO], (int[])arrData );
        PlayerPrefsX.SetIntArray(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_MAINHERO_EQUIPMENT_MOREDATA], (int[])arrData2);
		
		GlobalFunc.SaveData();
	}
	
	/// <summary>
	/// 保存武将英雄数据
	/// </summary>
	public void saveGeneralHero()
	{
        try
        {
            int count = getGeneralCount();
            for (int i = 0; i < count; ++i)
            {
                HeroData data = getGeneralHeroByIdx(i);
                if (data != null)
                {
                    LocalGeneralData lgData = data.localGeneralData();

                    int[] arrData = lgData.serializeArrData();
                }
            }

            this.clearGeneral();

            int nNum = 0;
            for (int i = 0; i < count; ++i)
            {
                HeroData data = getGeneralHeroByIdx(i);
                if (data != null)
                {
                    LocalGeneralData lgData = data.localGeneralData();

                    int[] arrData = lgData.serializeArrData();

                    PlayerPrefsX.SetIntArray(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_GENERAL] + nNum, (int[])arrData);

                    ++nNum;
                }
            }

            GlobalFunc.SaveData();

            FortressTaskManager.instance.SaveData();
        }
        catch (System.Exception)
        { 
        
        }
	}
	
	/// <summary>
	/// Deletes suffixes from 0 upward and stops at the first missing key, so the stored keys must
	/// have no gaps for all of them to be removed.
	/// </summary>
	public void clearGeneral()
	{
		int idx = 0;
		while(true)
		{
			if(PlayerPrefsX.hasKey(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_GENERAL]+idx))
			{
				PlayerPrefsX.DeleteKey(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_GENERAL]+idx);
			}else
			{
				break;
			}
			++idx;
		}
	}
	#endregion

    #region 技能传承 + 进阶 + 天赋
    private SkillInfoManager m_skillInfoMng = new SkillInfoManager();
    public SkillInfoManager skillInfoMng
    {
        get { return m_skillInfoMng; }
    }

    public UIGeneralManager uiGeneralMng
    {
        get;
        set;
    }

	/// <summary>
	/// Values stored here are already divided by 100 by SetPVPFormulaParam.
	/// </summary>
	public Dictionary<int, float> param = new Dictionary<int,float>();
    #endregion

    #region 招募回调 + 强制进行排序刷新武将经验
	public EventDelegate.Callback finishCreateList { get; set; }

    /// <summary>
    /// AddExp(0) reruns each general's experience handling without adding experience.
    /// </summary>
    public void RefreshGeneralExp()
    {
        int lvl = (int)this.mainHero.level;
        foreach (KeyValuePair<int, HeroData> kv in this.GeneralDict)
        {
            HeroData hero = kv.Value;
            hero.AddExp(0);
        }
    }
    #endregion

    #region 出战武将属性质变状态
	/// <summary>
	/// Set true by Start, SetFightGeneral and DrawOneGeneral.
	/// </summary>
	public bool bIsFightGeneralLevelStateDirty
	{
		set;
		get;
	}

    /// <summary>
    /// True when the main hero's level, cast to int, is above the fighting general's. Example: 12
    /// against 10 gives true. An empty fighting slot gives false.
    /// </summary>
    public bool CheckFightGeneralCanUpgrade()
    {
        HeroData general = this.getHero(this.curGeneralIdx);
        if (general != null)
        {
            return (int)this.mainHero.level > (int)general.level;
        }
        return false;
    }
    #endregion

    #region 是否有新的武将可供查看
	public bool bHasNewGeneral
    {
		set;
		get;
    }

    /// <summary>
    /// Saves only when the value actually changes, so repeated calls with the same value do not
    /// write.
    /// </summary>
    public void SetHasNewGeneral(bool bHas)
    {
        if(this.bHasNewGeneral != bHas)
        { 
            this.bHasNewGeneral = bHas;
            LocalData.instance().saveDataByType(GlobalDef.UserPro.PRO_HAS_NEW_GENERAL);
        }
    }
    #endregion
}
