/*
 * Holds one character's combat state: a skill manager created on first use, a buffer controller,
 * and four property dictionaries keyed by property type. Most getters return fixed defaults such
 * as 0, 1 or an empty string, and they are virtual so that subclasses can supply real values. The
 * buff methods need the controller to exist, so InitBuffController or parseData must run before
 * them. Update advances skills and then buffs. refreshBufEffect takes the controller's attribute
 * buffs and feeds them into the stat tables through addEffectProNum and addEffectProPercent.
 */
using System.Collections.Generic;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class CharacterData
{
    /// <summary>
    /// ProHP takes the int value of GlobalDef.ProType.PRO_HP, so it matches the property type ids
    /// passed to getMaxPro.
    /// </summary>
    public enum emEntityPro { ProHP = (int)GlobalDef.ProType.PRO_HP }
    SkillManager mSkillMrg;
    /// <summary>
    /// Creates the manager on first read, so callers of this property never get null. Code that
    /// uses mSkillMrg directly needs an earlier read here.
    /// </summary>
    protected SkillManager skillMrg
    {
        get
        {
            if (mSkillMrg == null)
                mSkillMrg = new SkillManager();

            return mSkillMrg;
        }
    }

    protected BufferController m_bufferController = null;  //buffer控制器
    public BufferController GetBufferController { get { return m_bufferController; } }
    protected int m_level = 1;  //角色等级

    public Dictionary<int, ObscuredFloat> proMaxNum = new Dictionary<int, ObscuredFloat>();//最大属性值
    public Dictionary<int, ObscuredFloat> proCurNum = new Dictionary<int, ObscuredFloat>();//当前属性值
    /// <summary>
    /// Percent and flat additions add up per property type, and nothing in this class clears them.
    /// </summary>
    public Dictionary<int, ObscuredFloat> proAddPercent = new Dictionary<int, ObscuredFloat>();//属性加成百分比
    public Dictionary<int, ObscuredFloat> proAddNum = new Dictionary<int, ObscuredFloat>();//属性固定加成

    //初始化相关
    public virtual void Init()
    {
        // Reading skillMrg here creates an empty manager if none exists, and in that case the loop
        // runs zero times.
        for (int i = 0; i < skillMrg.skills.Count; ++i)
        {
            skillMrg.skills[i].Init();
        }
    }

    public void RemoveAllSkill() {
        // Clears only normalSkills, and goes through the field, so the manager must already exist.
        mSkillMrg.normalSkills.Clear();
    }

    /// <summary>
    /// Reuses an existing controller and re-inits it for the given character. AddBuffByID,
    /// RemoveBuffByID, HasBuffer, HasBuffState and getStateParam use m_bufferController without a
    /// null check, so this method or parseData must run first.
    /// </summary>
    public void InitBuffController(Character tempChar)
    {
        if (m_bufferController == null)
        {
            m_bufferController = new BufferController();
        }

        m_bufferController.Init(tempChar);
    }

    //更新相关
    public virtual void Update()
    {
        if (skillMrg != null)
        { skillMrg.Update(); }
        else
            Debug.Log(" ------ manager is null");

        if (m_bufferController != null)
        { m_bufferController.Update(); }
        else
            Debug.Log(" ------ m_bufferController is null");
    }

    // 清空数据处理
    public virtual void clear()
    {
        // Drops only the buffer controller; skills and the property dictionaries are kept. The
        // unchecked buff methods need the controller created again before they are used.
        m_bufferController = null;
    }

	/// <summary>
	/// 数据字段的初始化
	/// </summary>
    public virtual void parseData(int templateid)
    {
		// Creates the controller without calling Init on it; InitBuffController is the method that
		// inits it with a character.
		if (m_bufferController == null)
			m_bufferController = new BufferController();
	}

    public virtual int GetLevel()
    {

        return 1;
    }

    // 最大的属性值
    public virtual float getMaxPro(int type)
    {

        return 0.0f;
    }

    // 当前属性值
    public virtual float getCurPro(int type)
    {

        return 0.0f;
    }

    // 当前属性值
    public virtual void setCurPro(int type, float value)
    {
    }

    // 最大的属性值
    public virtual void setMaxPro(int type, float value)
    {
    }

    // 最大血量
    public virtual float getMaxHP()
    {

        // The base getMaxPro returns 0, so max HP is 0 unless a subclass overrides getMaxPro.
        return getMaxPro((int)emEntityPro.ProHP);
    }

    // 获取技能数量
    public int GetSkillCount()
    {
        return skillMrg.count();
    }

    // 获取可使用的技能
    public virtual SkillItem GetCanUseSkill(int min = 0, int max = 0)
    {
        return skillMrg.GetCanUseSkill(min, max);
    }

    // 获取可使用的技能
    public SkillItem GetRandomCanUseSkill(int min = 0, int max = 0)
    {
        return skillMrg.GetRandomCanUseSkill(min, max);
    }

    // 获取可使用的技能
    public SkillItem GetCanUseSkillLoseIds(int[] skillIds)
    {
        return skillMrg.GetCanUseSkillLoseIds(skillIds);
    }

    // 根据skill表中的ID 来获得对应的技能
    public SkillItem getUseSkillByTemplateID(int templateid)
    {
        return skillMrg.getSkillByTemplateID(templateid);
    }

    // 根据索引来获得对应的技能
    public SkillItem getSkillByIdx(int idx)
    {
        // Returns null for an index at or past the end of normalSkills.
        if (idx < skillMrg.normalSkills.Count)
            return skillMrg.normalSkills[idx];

        return null;
    }
    #region buffer相关
    // 增加buffer
    public void AddBuffByID(int bufferID, Transform fx, Transform atkCollider, int skillLv, Character atker)
    {
        m_bufferController.AddBuffByID(bufferID, fx, atkCollider, skillLv, atker);
    }

    // 删除buffer
    public void RemoveBuffByID(int bufferID)
    {
        m_bufferController.RemoveBufferById(bufferID);
    }

    //清空所有的buffer
    public void RemoveAllBuffer(bool isDead = false)
    {
        if (m_bufferController != null)
        {
            m_bufferController.RemoveAllBuffer(isDead);
        }
    }

    public bool HasBuffer(int bufferID)
    {
        DBaseBuffer dBuffer = m_bufferController.GetBufferById(bufferID);
        return dBuffer == null ? false : true;
    }

    public bool HasBuffState(int type)
    {
        return m_bufferController.hasState(type);
    }

    public BufferParams getStateParam(int type)
    {
        return m_bufferController.getStateParam(type);
    }
    #endregion

    #region buf效果
    // 加buf效果（buf结束自动移除）
    public virtual void addEffectProNum(int type, float num)
    {
        if (proAddNum.ContainsKey(type))
        {
            // Existing entries are summed: adding 10 and then 5 for one type leaves 15.
            proAddNum[type] = proAddNum[type] + num;
        }
        else
        {
            proAddNum.Add(type, num);
        }

    }
    // 加buf效果（buf结束自动移除）数值
    public virtual void addEffectProPercent(int type, float num)
    {
        if (proAddPercent.ContainsKey(type))
        {
            proAddPercent[type] += num;

        }
        else
        {
            proAddPercent.Add(type, num);
        }
        Debuger.LogError("----- type" + type + "===" + proAddPercent[type]);
    }

    //数值百分比
    public virtual float getAddEffectPercent(int type)
    {
        if (proAddPercent.ContainsKey(type))
        {
            return proAddPercent[type];
        }

        return 0.0f;
    }

    //数值
    public virtual float getAddEffectNum(int type)
    {
        if (proAddNum.ContainsKey(type))
        {
            return proAddNum[type];
        }

        return 0.0f;
    }

    /// <summary>
    /// 刷新BufEffect获得的buf,使proAddNum和proAddPercent生效
    /// </summary>
    public void refreshBufEffect()
    {
        if (m_bufferController == null)
            return;

        List<AttrTimeBuffer> attrBuffList = m_bufferController.FindAttrBuffers();

        for (int i = 0; i < attrBuffList.Count; i++)
        {
            AttrTimeBuffer attrTimeBuffer = attrBuffList[i];
            if (attrTimeBuffer == null)
                continue;

            // Buff types with no mapped key come back as -1 and are skipped.
            int key = BufferManager.Instance().GetAttrOrStateKey(attrTimeBuffer.buffType);
            if (key == -1)
                continue;

            // num is cast to int, so 2.7 adds 2. Each call adds on top of the current totals,
            // because nothing here resets the dictionaries first.
            addEffectProNum(key, (int)attrTimeBuffer.buffParams.num);
            addEffectProPercent(key, (float)attrTimeBuffer.buffParams.percent);
        }
    }
    #endregion

    // 刷新属性值
    public virtual void refreshProperty()
    {

    }

    public virtual void refreshCurProperty()
    {

    }

    // 技能效果退出
    public void ClearSkillEffect()
    {
        skillMrg.Clear();
    }

    //获得技能管理器
    public SkillManager GetSkillManager()
    {
        return skillMrg;
    }

    // 获取人物资源名称
    public virtual string GetResName()
    {
        return string.Empty;
    }

    public virtual string GetTipPicResName()
    {

        return string.Empty;
    }

    //获取攻击前动作所用时间
    public virtual float GetIdleTimeBeforeAtk()
    {
        return 0.0f;
    }

    //获取攻击后动作所用时间
    public virtual float GetIdleTimeAfterAtk()
    {
        return 0.0f;
    }

    //获取攻击后移动距离
    public virtual float GetMovDisAfterAtk()
    {
        return 0.0f;
    }

    //获取每次走的距离
    public virtual float GetWalkDis()
    {
        // Returns a new random value between 0.5 and 0.6 on each call.
        return UnityEngine.Random.Range(0.5f, 0.6f);
    }

    //获取死亡掉落次数
    public virtual int GetDropCount()
    {
        return 0;
    }

    //获取死亡后经验道具的掉落次数
    public virtual int GetExp()
    {
        return 0;
    }

    //获取食物经验道具的掉落概率
    public virtual int GetFoodProbability()
    {
        return 0;
    }

    //获取英魂经验道具的掉落概率
    public virtual int GetSoulProbability()
    {
        return 0;
    }

    //获取摇奖掉落次数
    public virtual int RockDropItem()
    {
        return 0;
    }

    public virtual string GetAnimName(string animKey)
    {
        // The base mapping returns the key unchanged.
        return animKey;
    }

    public virtual int GetAIStepID()
    {
        return 0;
    }

    public virtual float GetNormalAtkDis()
    {
        return 0.5f;
    }

    public virtual float GetAnimSpeed(string animName)
    {

        return 1.0f;
    }

    // 变身技能类型
    public virtual int GetTransformationType()
    {
        return 0;
    }

    // 变身步骤表中以 HP > StepHp变身
    public virtual int GetTransformationStepHp(int nStep)
    {
        return 0;
    }

    // 变身步骤表id
    public virtual int GetTransformationStepID(int nStep)
    {
        return 0;
    }
    public virtual bool IsNeedDeadCount()
    {
        return true;
    }

    public void ResetAllSkillsCD()
    {
        // Goes through the field, so a skill manager must already exist.
        mSkillMrg.ResetAllSkillsCD();
    }
}
