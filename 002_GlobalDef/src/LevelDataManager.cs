/*
 * Collects the rewards gathered during one dungeon run. Experience, gold and diamonds build up in
 * obscured counters that are held to per-dungeon caps, and item drops are tallied per id in
 * dictionaries. The lazily created singleton calls InitMax on first access. InitMax reads the
 * current dungeon's caps and the player's VIP level and resets every counter, factor and
 * dictionary, so it has to run again before each new run. CheckBagWithEndLess trims the gathered
 * drops down to a slot limit.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections.Generic;
using System.Linq;

public class LevelDataManager : MonoBehaviour 
{
	private static LevelDataManager mInstance;
    /// <summary>
    /// Gold multiplier, stored as 1 plus the bonus percent; InitMax resets it to 1.
    /// </summary>
    private ObscuredFloat   goldExPercent           = 1.0f;       //关卡加成
    private ObscuredFloat   expExPercent            = 1.0f;       //关卡加成
    private ObscuredInt     goldExNum               = 0;          //关卡加成
    private ObscuredInt     expExNum                = 0;          //关卡加成
    private ObscuredInt     m_expMax                = 10000;      //经验上限
	private ObscuredInt		m_exp					= 0;  //副本掉落经验
	private ObscuredInt		m_goldMax				= 10000;      //金币上限
	private ObscuredInt		m_gold					= 0;     //副本掉落金币
	private ObscuredInt		m_diamondMax			= 10000;      //钻石上限
	private ObscuredInt		m_diamond				= 0;     //副本掉落钻石

	public Dictionary<int,ObscuredInt> m_equipment = new Dictionary<int, ObscuredInt>();//副本掉落装备（类型 = 数量）
	public Dictionary<int,ObscuredInt> m_medicine= new Dictionary<int, ObscuredInt>();//副本掉落药剂（类型 = 数量）
	public Dictionary<int,ObscuredInt> m_meterial = new Dictionary<int, ObscuredInt>();//副本掉落材料（类型 = 数量)
	public Dictionary<int,ObscuredInt> m_general = new Dictionary<int, ObscuredInt>();//副本掉落英雄（类型 = 数量)
	public Dictionary<int,ObscuredInt> m_firstEquipment = new Dictionary<int, ObscuredInt>();//首通掉落装备（类型 = 数量）
	public Dictionary<int,ObscuredInt> m_firstMedicine= new Dictionary<int, ObscuredInt>();//首通掉落药剂（类型 = 数量）
	public Dictionary<int,ObscuredInt> m_firstMeterial = new Dictionary<int, ObscuredInt>();//首通掉落材料（类型 = 数量)
	public Dictionary<int,ObscuredInt> m_firstGeneral = new Dictionary<int, ObscuredInt>();//首通掉落英雄（类型 = 数量)
	public static LevelDataManager instance
	{
		get {
			if (mInstance == null) {
				// InitMax runs here and reads LevelData.curDungeonId, so that id must already name
				// the dungeon being entered.
				var qLevelDataManager = new GameObject("LevelDataManager");	
				mInstance = qLevelDataManager.AddComponent<LevelDataManager>();
				mInstance.InitMax();
			}
			return mInstance;
		}
	}

    public void SetGoldExFactor(int num, float percent)
    {
        // A percent of 0.5 gives a multiplier of 1.5; num is added after the multiplication in
        // AddGold.
        goldExPercent = 1.0f + percent;
        goldExNum = num;
    }

    public void SetExpExFactor(int num, float percent)
    {
        expExPercent = 1.0f + percent;
        expExNum = num;
    }


    public ObscuredInt exp
    {
        get
        {
            return m_exp;
        }
    }

    public ObscuredInt gold
    {
        get
        {
            return m_gold;
        }
    }

    public ObscuredInt diamond
    {
        get
        {
            return m_diamond;
        }
    }

    /// <summary>
    /// Set by AddFirstPassAward, which overwrites these values rather than adding to them; no cap
    /// applies.
    /// </summary>
    public ObscuredInt firstGold { get; set; }
    public ObscuredInt firstDiamond { get; set; }

	public void InitMax()
	{
        var dungeonData = DungeonDataManager.GetStaticData(LevelData.curDungeonId);
        m_expMax = dungeonData.max_exp;
        // VIP level 4 or higher doubles the gold cap, and level 7 or higher doubles the diamond
        // cap: max_gold 500 at VIP 5 gives 1000, while the diamond cap stays undoubled.
        int rate = 1;
        if (UserData.instance.vipLevel >= 4)
        {
            rate = 2;
        }
        m_goldMax = dungeonData.max_gold * rate;
        rate = 1;
        if (UserData.instance.vipLevel >= 7)
        {
            rate = 2;
        }
        m_diamondMax = dungeonData.max_diamond * rate;
		m_exp = 0;
		m_gold = 0;
		m_diamond = 0;
		m_equipment.Clear ();
		m_medicine.Clear ();
		m_meterial.Clear ();
		m_general.Clear ();

        // Bonus factors are cleared here as well, so SetGoldExFactor and SetExpExFactor must be
        // called after InitMax.
        goldExPercent = 1.0f;
        expExPercent = 1.0f;
        goldExNum = 0;
        expExNum = 0;

        firstGold = 0;
        firstDiamond = 0;
        m_firstEquipment.Clear();
        m_firstMedicine.Clear();
        m_firstMeterial.Clear();
        m_firstGeneral.Clear();
	}


    public void AddGold(int _add, bool hasLimit = true)
	{
        // With multiplier 1.5, addend 10 and _add 7: (int)10.5 is 10, plus 10 gives 20 added. The
        // cap is checked only after adding, and hasLimit false skips it.
        m_gold += ((int)(_add * goldExPercent) + goldExNum);
        if (hasLimit && m_gold > m_goldMax)
        {
            m_gold = m_goldMax;
        }
	}

    public void AddExp(int _add, bool hasLimit = true)
	{
        // Same formula and capping as AddGold, using the experience factors.
        m_exp += ((int)(_add * expExPercent) + expExNum);
        if (hasLimit && m_exp > m_expMax)
        {
            m_exp = m_expMax;
        }
	}

	public void AddEquipment(int _id, int _num)
	{
		// A zero or negative id or count is ignored, so empty id fields in an award add nothing.
		if(_id > 0 && _num > 0)
		{
			if(m_equipment.ContainsKey(_id))
			{
				m_equipment[_id] += _num;
			}
			else
			{
				m_equipment.Add(_id,_num);
			}
		}
	}


	public void AddDiamond(int _add, bool hasLimit = true)
	{
		// Diamonds get no bonus factors, only the cap.
		m_diamond += _add;
        if (hasLimit && m_diamond > m_diamondMax)
        {
            m_diamond = m_diamondMax;
        }
	}

	public void AddMedicine(int _id, int _num)
	{
		if(_id > 0 && _num > 0)
		{
			if(m_medicine.ContainsKey(_id))
			{
				m_medicine[_id] += _num;
			}
			else
			{
				m_medicine.Add(_id,_num);
			}
		}
	}

	public void AddMeterial(int _id, int _num)
	{
		if(_id > 0 && _num > 0)
		{
			if(m_meterial.ContainsKey(_id))
			{
				m_meterial[_id] += _num;
			}
			else
			{
				m_meterial.Add(_id,_num);
			}
		}
	}

	public void AddGeneral(int _id, int _num)
	{
		if(_id > 0 && _num > 0)
		{
			if(m_general.ContainsKey(_id))
			{
				m_general[_id] += _num;
			}
			else
			{
				m_general.Add(_id,_num);
			}
		}
	}

    /// <summary>
    /// Award items go into the regular drop dictionaries, not the m_first ones.
    /// </summary>
    public void AddFirstPassAward(FirstPassAward firstPassData)
    {
        if (null == firstPassData)
            return;
        firstGold = firstPassData.gold;
        firstDiamond = firstPassData.diamond;
        AddEquipment((int)firstPassData.equipmentID, (int)firstPassData.equipmentNum);
        AddMedicine((int)firstPassData.medicineID, (int)firstPassData.medicineNum);
        AddMeterial((int)firstPassData.meterialID, (int)firstPassData.meterialNum);
        AddGeneral((int)firstPassData.generalID, (int)firstPassData.generalNum);
    }

    /// <summary>
    /// 检查节操背包是否需要删除装备、材料、药剂
    /// </summary>
    public void CheckBagWithEndLess()
    {
        // Expands each id's count into separate items so that single copies can be removed by star
        // level.
        List<EquipmentItem> lSelectedEquipment = new List<EquipmentItem>();
        var lEquipIDs = m_equipment.Keys.ToList();
        for (int i = 0; i < lEquipIDs.Count; ++i)
        {
            for (int j = 0; j < m_equipment[lEquipIDs[i]]; ++j)
            {
                EquipmentItem lItem = new EquipmentItem(new LocalEquipData(lEquipIDs[i],0,0,0));
                lSelectedEquipment.Add(lItem);
            }
        }
        //如果总数大于上限，则循环删除装备-材料-药剂
        int lCount = lSelectedEquipment.Count + m_meterial.Count + m_medicine.Count;
        int star = 1;
        int lMeterialID = 510001;
        int lMedicineID = 550001;
        int lReduceID = 0;
        // The limit is 9 when any general dropped, which leaves one slot for it.
        int max = 10;
        if (m_general.Count > 0)
            max = 9;
        while (lCount > max)
        {
            bool lRemovedEquip = false;
            for (int i = 0; i < lSelectedEquipment.Count; ++i)
            {
                // Removes one equipment item whose star is 1 + lReduceID, lowest levels first.
                if (lSelectedEquipment[i].star == star + lReduceID)
                {
                    lSelectedEquipment.RemoveAt(i);
                    lRemovedEquip = true;
                    break;
                }
            }
            if (!lRemovedEquip)
            {
                // Removing a material leaves lReduceID unchanged, so the next pass tries equipment
                // at the same star level again.
                if (m_meterial.ContainsKey(lMeterialID + lReduceID))
                {
                    m_meterial.Remove(lMeterialID + lReduceID);
                }
                else if (m_medicine.ContainsKey(lMedicineID + lReduceID))
                {
                    m_medicine.Remove(lMedicineID + lReduceID);
                    lReduceID++;
                }
                else
                {
                    // Nothing matched at this level, so the loop moves up one level without
                    // recounting.
                    lReduceID++;
                    continue;
                }
            }
            // Example: 8 items, 2 material kinds and 1 medicine kind give 11, which is over 10;
            // removing one star-1 item brings the count to 10 and ends the loop.
            lCount = lSelectedEquipment.Count + m_meterial.Count + m_medicine.Count;
        }
        //更新装备到本地
        m_equipment.Clear();
        // Rebuilds the per-id counts from the surviving items, one at a time.
        for (int i = 0; i < lSelectedEquipment.Count; ++i)
        {
            AddEquipment((int)lSelectedEquipment[i].templateID, 1);
        }
    }


    private void KMDebug()
    {
        // Adds one fixed equipment drop and one fixed general drop.
        AddEquipment(650002, 1);
        AddGeneral(100014, 1);
    }
}
