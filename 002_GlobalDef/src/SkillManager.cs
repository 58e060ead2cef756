/*
 * Holds a hero's skills in two lists, combo skills and the rest, and picks which one to use.
 * Skills come from the equipped IDs in HeroSkillDataSource or are added one at a time, with
 * duplicates rejected only among normal skills. Every index-based lookup goes through the skills
 * property, which places gesture skills before normal ones. An index therefore means a position in
 * that combined order. The selection methods pick either the ready skill with the lowest priority
 * count or a random candidate, and require an editor config to exist for it.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class SkillManager
{
    public enum SkillType { ACTIVE = 1, PASSIVE }

    #region --- private data ---
    /// <summary>
    /// Builds a new combined list on every access, gesture skills first; changing the result does
    /// not change the stored lists.
    /// </summary>
    public List<SkillItem> skills
    {
        get
        {
            List<SkillItem> skill = new List<SkillItem>(gestureSkills.ToArray());
            skill.AddRange(normalSkills);
            return skill;
        }
    }

    public List<SkillItem> gestureSkills = new List<SkillItem>();
    public List<SkillItem> normalSkills = new List<SkillItem>();

    #endregion

    #region --- initialize ---

    public SkillManager()
    {
    }
    public void InitHeroSkillList()
    {
        gestureSkills.Clear();
        normalSkills.Clear();

        // Reads the live equip list from the data source; empty (0) slots produce no skill.
        List<int> tempList = HeroSkillDataSource.instance.EquipSkill;
        Dictionary<int, CodeStage.AntiCheat.ObscuredTypes.ObscuredInt> AllHeroSkillDic = HeroSkillDataSource.instance.AllHeroSkill;
        SkillItem skillData = null;
        int _skillID = 0;
        for (int i = 0; i < tempList.Count; i++)
        {
            _skillID = tempList[i];  
            if (_skillID != 0)
            {
                skillData = new SkillItem(_skillID);
                // An ID missing from the level map gets level -1 from GetSkillLevelByID.
                skillData.level = HeroSkillDataSource.instance.GetSkillLevelByID(_skillID);
                Add(skillData);
            }
        }
    }

    /// <summary>
    /// Sums normal skill levels only; gesture skills are not counted.
    /// </summary>
    public int getLevelCount()
    {
        int lvCount = 0;
        for (int i = 0; i < normalSkills.Count; i++)
        {
            lvCount += normalSkills[i].level;
        }
        return lvCount;
    }

    public void InitGeneralSkillList()
    {
        TestAddGeneralSkillList();
    }
    public void TestAddGeneralSkillList()
    {

    }
    public void Update()
    {
        // Ticks every skill so any running cooldown counts down.
        for (int i = 0; i < skills.Count; ++i)
        {
            skills[i].Update();
        }
    }
    #endregion

    #region --- Manager ---
    public void Clear()
    {
        normalSkills.Clear();
        gestureSkills.Clear();
    }
    public void Add(SkillItem skill)
    {
        if (skill == null)
        {
            return;
        }

        // Template 0 is treated as no skill and dropped.
        if (skill.templateID == 0)
        {
            return;
        }

        // combo_skill 1 sends the skill to the gesture list without a duplicate check. Any other
        // skill is rejected if a normal skill already has the same templateID.
        if (skill.data.combo_skill == 1)
            gestureSkills.Add(skill);
        else
        {
            foreach (SkillItem s in normalSkills)
            {
                if (s != null && s.templateID == skill.templateID)
                {
                    Debug.LogError("already existing id : " + s.templateID);
                    return;
                }
            }
            normalSkills.Add(skill);
        }
    }

    public void Add(int _skillId)
    {
        // Non-positive IDs are ignored.
        if (_skillId > 0)
        {
            SkillItem heroSkill = new SkillItem(_skillId);
            Add(heroSkill);
        }
    }
    
    public SkillItem getSkillByIdx(int idx)
    {
        // idx counts gesture skills first, then normal skills.
        if (idx < 0 || idx >= skills.Count)
        {
            return null;
        }
        return skills.ElementAt(idx);
    }

    public SkillItem getSkillByTemplateID(int templateID)
    {
        for (int i = 0; i < skills.Count; ++i)
        {
            if (skills[i].templateID == templateID)
            {
                return skills[i];
            }
        }

        return null;
    }

    public int count()
    {
        return skills.Count;
    }

    /// <summary>
    /// Scans [min, max) of the combined list; a max of 0 or less means the whole list, and a
    /// negative min becomes 0. Among ready skills with an editor config, it returns the lowest
    /// priorityCount, and the earliest index wins ties. For example, counts 2, 0, 0 with all skills
    /// ready give index 1. Returns null when no skill qualifies.
    /// </summary>
    public SkillItem GetCanUseSkill(int min = 0, int max = 0)
    {
        int skillIndex = -1;
        int minPriorityCount = int.MaxValue;

        if (min < 0)
        {
            min = 0;
        }

        if (max <= 0)
        {
            max = skills.Count;
        }

        for (int i = min; i < max; ++i)
        {
            if (skills[i].CanUse())
            {
                int configId = skills[i].data.editor_config_id;
                Config skillConfig = ObjectManager.skillConfigs.GetConfigByID(configId);
                if (skillConfig != null && skills[i].priorityCount < minPriorityCount)
                {
                    skillIndex = i;
                    minPriorityCount = skills[i].priorityCount;
                }
            }
        }

        return (skillIndex == -1 ? null : skills[skillIndex]);
    }

    /// <summary>
    /// Picks uniformly among ready skills in [min, max), then returns the pick only if its editor
    /// config exists. A pick without a config yields null rather than another try. minPriorityCount
    /// starts at int.MaxValue, so the priority test filters nothing here.
    /// </summary>
    public SkillItem GetRandomCanUseSkill(int min = 0, int max = 0)
    {
        int skillIndex = -1;
        int minPriorityCount = int.MaxValue;

        if (min < 0)
        {
            min = 0;
        }

        if (max <= 0)
        {
            max = skills.Count;
        }

        List<int> indexList = new List<int>();
        for (int i = min; i < max; ++i)
        {
            if (skills[i].CanUse())
            {
                indexList.Add(i);
            }
        }

        if (indexList.Count == 0)
        {
            return null;
        }

        // Unity's int Random.Range excludes the upper bound, so orderIndex is always a valid index
        // into indexList.
        int orderIndex = Random.Range(0, indexList.Count);
        if (skills.Count < orderIndex)
        {
            return null;
        }

        int resultIndex = indexList[orderIndex];
        SkillItem resultItem = skills[resultIndex];
        {
            int configId = resultItem.data.editor_config_id;
            Config skillConfig = ObjectManager.skillConfigs.GetConfigByID(configId);
            if (skillConfig != null && resultItem.priorityCount < minPriorityCount)
            {
                skillIndex = resultIndex;
                minPriorityCount = resultItem.priorityCount;
            }
        }

        return (skillIndex == -1 ? null : skills[skillIndex]);
    }

    /// <summary>
    /// Makes the same random pick as GetRandomCanUseSkill, but the candidates are every skill whose
    /// templateID is not in skillIDs, ready or not.
    /// </summary>
    public SkillItem GetCanUseSkillLoseIds(int[] skillIDs)
    {
        int skillIndex = -1;
        int minPriorityCount = int.MaxValue;

        int min = 0;
        int max = skills.Count;

        List<int> indexList = new List<int>();
        for (int i = min; i < max; ++i)
        {
            bool isChecked = false;
            for(int solot = 0;solot < skillIDs.Length;solot++)
            {
                if(skills[i].templateID == skillIDs[solot])
                {
                    isChecked = true;
                    break;
                }
            }

            if(isChecked)
            {
                continue;
            }
            indexList.Add(i);
        }

        if (indexList.Count == 0)
        {
            return null;
        }

        int orderIndex = Random.Range(0, indexList.Count);
        if (skills.Count < orderIndex)
        {
            return null;
        }

        int resultIndex = indexList[orderIndex];
        SkillItem resultItem = skills[resultIndex];
        {
            int configId = resultItem.data.editor_config_id;
            Config skillConfig = ObjectManager.skillConfigs.GetConfigByID(configId);
            if (skillConfig != null && resultItem.priorityCount < minPriorityCount)
            {
                skillIndex = resultIndex;
                minPriorityCount = resultItem.priorityCount;
            }
        }

        return (skillIndex == -1 ? null : skills[skillIndex]);
    }

    /// <summary>
    /// OnSkill sets each skill to its full cooldown and starts the countdown, so afterwards none
    /// can be used until its cooldown expires.
    /// </summary>
    public void ResetAllSkillsCD()
    {
        for(int i=0; i<skills.Count; i++)
        {
            SkillItem skillItem = skills[i];
            skillItem.OnSkill();
        }
    }
    #endregion

}
