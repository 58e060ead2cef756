/*
 * Keeps the player's skill levels and equipped skill slots in memory and mirrors them to
 * PlayerPrefs as int arrays. The singleton is built on first access and loads the saved data then.
 * The level map and the equip list are shared state, and every save writes both out together.
 * Writers change the in-memory data and then call SaveData. LoadData rebuilds both collections
 * from storage, may force one skill up to level 1, and resaves if it did. Upgrade checks combine a
 * stored level with a cost row, the main hero's level, and the user's gold and diamonds.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections.Generic;
using UnityEngine;


public class HeroSkillDataSource
{
    /// <summary>
    /// Maps skill template ID to level; a level of 0 never passes CheckSkillCanUpgrade.
    /// </summary>
    private Dictionary<int, ObscuredInt> m_allHeroSkill = new Dictionary<int,ObscuredInt>();
    /// <summary>
    /// Equipped skill IDs by slot; 0 marks an empty slot, which the readers shown here skip.
    /// </summary>
    private List<int> m_equipSkills = new List<int>();

    /// <summary>
    /// Scratch buffer that SaveData reuses to flatten the level map.
    /// </summary>
    private List<int> data = new List<int>();

    private static HeroSkillDataSource m_instance = null;
    public SkillUpgradeController2 uiMng { get; set; }
    public bool bIsEquipSkillUpgradeStateDirty{get;set;}

    public Dictionary<int, ObscuredInt> AllHeroSkill
    {
        get 
        {
            // Returns a new dictionary on each call, so callers can add or remove entries without
            // touching the stored map.
            Dictionary<int, ObscuredInt> allHeroSkillQuery = new Dictionary<int, ObscuredInt>();
            foreach (int curSkillID in m_allHeroSkill.Keys)
            {
                allHeroSkillQuery.Add(curSkillID, m_allHeroSkill[curSkillID]);
            }
            return allHeroSkillQuery; 
        }
    }
    /// <summary>
    /// Unlike AllHeroSkill, this hands out the live list, which SaveEquipSkillList edits in place.
    /// </summary>
    public List<int> EquipSkill { get { return m_equipSkills; } }

    public static HeroSkillDataSource instance
    {
        get
        {
            if (m_instance != null) return m_instance;

            m_instance = new HeroSkillDataSource();
            // Init runs before the instance is returned, so the first caller already sees loaded
            // data.
            m_instance.Init();

            return m_instance;
        }
    }

    private void Init()
    {
        bool bIsLoadData = LoadData();

        bIsEquipSkillUpgradeStateDirty = true;
    }

    public int GetSkillLevelByID(int skillID)
    {
        // Unknown IDs give -1, which stays distinct from the stored level 0.
        int skillLevel = -1;

        if (m_allHeroSkill.ContainsKey(skillID))
        {
            skillLevel = m_allHeroSkill[skillID];
        }
        return skillLevel;
    }

    public void SaveSkillLevelByID(int skillID, int level)
    {
        if (m_allHeroSkill.ContainsKey(skillID) == true)
        {
            m_allHeroSkill[skillID] = level;
        }
        else
        {
            // IDs not already in the map are rejected rather than added, and nothing is saved.
            Debug.LogError("SkillID ERROR!!!!!!!");
            return;
        }

        SaveData();
    }

    public void SaveEquipSkillList(List<int> tempSkillList)
    {
        // Resizes the live list to the new length before copying. With 3 stored and 2 new, one
        // entry is removed from the front; with 2 stored and 4 new, two zeros are appended. Every
        // slot is then overwritten from tempSkillList.
        int disCount = m_equipSkills.Count - tempSkillList.Count;
        if (disCount > 0)
        {
            for (int i = 0; i < disCount; i++)
            {
                m_equipSkills.RemoveAt(0);
            }
        }
        else
        {
            disCount = -disCount;
            for (int i = 0; i < disCount; i++)
            {
                m_equipSkills.Add(0);
            }
        }

        for (int i = 0; i < m_equipSkills.Count; i++)
        {
            m_equipSkills[i] = tempSkillList[i];
        }

        SaveData();
    }

    public void LoadInitData()
    {
        //m_allHeroSkill的攻击类技能至少是1级
        int[] allId = StaticSkill.Instance().allID;
        int id = 0;
        for (int m = 0; m < allId.Length; m++)
        {
            id = allId[m];
            // Seeds each static skill ID in 400001..409999 at level 0 and keeps any level already
            // present.
            if ((id >= 400001 && id <= 409999) && !m_allHeroSkill.ContainsKey(id))
            {
                m_allHeroSkill.Add(id, 0);
            }
        }

        // Appends the two starting skills to whatever the equip list already holds.
        m_equipSkills.Add(InitData.instance().initSkill_1);
        m_equipSkills.Add(InitData.instance().initSkill_2);

        //m_equipSkills至少有两个技能已解锁
        for (int n = 0; n < m_equipSkills.Count; n++)
        {
            if (m_equipSkills[n] != 0)
            {
                // The indexer also adds the ID when the range seeding did not include it.
                m_allHeroSkill[m_equipSkills[n]] = 1;
            }
        }

        SaveData();
    }

    public void SaveData()
    {
        // Flattens the map into alternating ID and level values: {400001: 2, 400106: 1} becomes
        // [400001, 2, 400106, 1]. LoadData reads them back two at a time.
        data.Clear();
        foreach (int s in m_allHeroSkill.Keys)
        {
            data.Add(s);
            data.Add(m_allHeroSkill[s]);
        }

        int[] arr2 = new int[data.Count];
        for (int i = 0; i < data.Count; i++)
        {
            arr2[i] = data[i];
        }

        PlayerPrefsX.SetIntArray(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_ALL_SKILL_DATA], arr2);

        int[] arr1 = new int[m_equipSkills.Count];
        for (int i = 0; i < m_equipSkills.Count; i++)
        {
            arr1[i] = m_equipSkills[i];
        }

        PlayerPrefsX.SetIntArray(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_CUR_USE_SKILL_DATA], arr1);
    }

    public bool LoadData()
    {
        // Both collections are rebuilt from storage, which discards any unsaved in-memory changes.
        m_allHeroSkill.Clear();

        int m = 0;
        int key = 0, val = 0;

        int[] arr2 = PlayerPrefsX.GetIntArray(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_ALL_SKILL_DATA]);
        // Consumes the array as ID and level pairs, in the layout SaveData writes.
        while (m < arr2.Length)
        {
            key = arr2[m++];
            val = arr2[m++];
            m_allHeroSkill.Add(key, val);
        }

        // Runs after the level map is filled, so the default-skill check sees the saved levels.
        bool bIsNeedResave = CheckGesturSkill();

        int[] arr1 = PlayerPrefsX.GetIntArray(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_CUR_USE_SKILL_DATA]);
        m_equipSkills.Clear();

        for (int i = 0; i < arr1.Length; i++)
        {
            m_equipSkills.Add(arr1[i]);
        }

        if (bIsNeedResave)
        {
            // Persists the forced level only when CheckGesturSkill changed something.
            SaveData();
        }

        return true;
    }

    private bool CheckGesturSkill()
    {
        // In PVP mode the stored levels are left exactly as loaded.
        if (LevelData.IsPVPMode)
        {
            return false;
        }

        int speedCurSkillID = 400106;
        bool bIsNeedResave = CheckDefaultGestureSkill(speedCurSkillID);

        return bIsNeedResave;
    }

    /// <summary>
    /// Ensures the given skill is at least level 1, adding it when absent, and reports whether the
    /// map changed and needs saving. A level above 0 is left alone.
    /// </summary>
    private bool CheckDefaultGestureSkill(int skillID)
    {
        bool bIsNeedResave = false;
        if (m_allHeroSkill.ContainsKey(skillID))
        {
            if (m_allHeroSkill[skillID] == 0)
            {
                m_allHeroSkill[skillID] = 1;
                bIsNeedResave = true;
            }
        }
        else
        {
            m_allHeroSkill.Add(skillID, 1);
            bIsNeedResave = true;
        }

        return bIsNeedResave;
    }

    public bool CheckEquipSkillUpgrade()
    {
        // Checks equipped, non-empty slots first. If none can be upgraded, it then checks every
        // known skill whose rageskill_type is above 0, stopping at the first one that can.
        bool bIsEquipSkillMoneyEnough = false;
        for(int iSkillIndex=0; iSkillIndex < m_equipSkills.Count; ++iSkillIndex)
        {
            if(m_equipSkills[iSkillIndex] != 0)
            {
                int testSkillID = m_equipSkills[iSkillIndex];
                int testSkillLvl = m_allHeroSkill[testSkillID];

                if(CheckSkillCanUpgrade(testSkillID, testSkillLvl))
                {
                    bIsEquipSkillMoneyEnough = true;
                    break; 
                }
            }
        }

        //如果玩家装备技能中没有足够的金钱能增幅
        if(!bIsEquipSkillMoneyEnough)
        {
            foreach(var curHeroSkill in m_allHeroSkill)
            {
                int testSkillID = curHeroSkill.Key;
                int testSkillLvl = curHeroSkill.Value;
                int iType = StaticSkill.Instance().getInt(testSkillID, "rageskill_type");
                if(iType > 0 && CheckSkillCanUpgrade(testSkillID, testSkillLvl))
                {
                    bIsEquipSkillMoneyEnough = true;
                    break;
                }
            }
        }

        return bIsEquipSkillMoneyEnough;
    }

    public bool CheckSkillCanUpgrade(int _skillID, int _skillLvl)
    {
        bool bIsCanUpgrade = false;

        // Level 0 skills never qualify.
        if (_skillLvl > 0)
        {
			CostParam param = SkillUpgradeCostData.GetData(_skillID, _skillLvl, true);
			// An unlock level of -1 is the max marker (see CostParam.IsMax), so no upgrade is
			// possible. For example, a row with unlock level 10, money1 500 and money2 0 passes
			// for a level 12 hero holding 600 gold.
			if((int)param.unlockLevel != -1)
			{
				int heroLvl = (int)HeroManager.instance.getMainHero().level;
				if (heroLvl >= (int)param.unlockLevel)
				{
                    UserData userData = MonoInstancePool.getInstance<UserData>() as UserData;
					if((int)userData.gold >= (int)param.money1 && (int)userData.diamond >= (int)param.money2)
					{
						bIsCanUpgrade = true;
					}
				}
			}
        }

        return bIsCanUpgrade;
    }

    /// <summary>
    /// Adds the equipped skill levels to the levels of every skill with rageskill_type above 0; a
    /// skill that is both equipped and of that type contributes its level twice.
    /// </summary>
    public int GetEquipAndGestureSkillLevelCount()
    {
        int iEquipSkillLevelCount = GetEquipSkillLevelCount();
        int iGestureSkillLevelCount = GetGestureSkillLevelCount();
        return iEquipSkillLevelCount + iGestureSkillLevelCount;
    }

    private int GetEquipSkillLevelCount()
    {
        int equipCountTemp = 0;
        
        for(int iSkillIndex=0; iSkillIndex < m_equipSkills.Count; ++iSkillIndex)
        {
            int curSkillID = m_equipSkills[iSkillIndex];
            // Empty slots (0) and IDs without a stored level add nothing.
            if(m_allHeroSkill.ContainsKey(curSkillID))
            {
                equipCountTemp += (int)m_allHeroSkill[curSkillID];
            }
        }

        return equipCountTemp;
    }
    private int GetGestureSkillLevelCount()
    {
        int gestureCountTemp = 0;

        foreach(var curHeroSkill in m_allHeroSkill)
        {
            int curSkillID = curHeroSkill.Key;
            int iType = StaticSkill.Instance().getInt(curSkillID, "rageskill_type");
            if(iType > 0 && m_allHeroSkill.ContainsKey(curSkillID))
            {
                gestureCountTemp += (int)m_allHeroSkill[curSkillID];
            }
        }

        return gestureCountTemp;
    }
}
