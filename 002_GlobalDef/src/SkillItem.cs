/*
 * Runtime state of one skill: its template data, level, priority count, and a cooldown that counts
 * down per frame. OnSkill or SetCDMore start the countdown by installing UpdateCD as the per-frame
 * handler. The curCD setter removes that handler once the cooldown reaches zero. Listeners
 * registered through LoginEventCD are told of every cooldown change.
 */
using UnityEngine;

public class SkillItem
{
    bool running = false;

    delegate void DelUpdate();
    private DelUpdate eventUpdate;

    public delegate void DelRefreshCD(float curCD, float maxCD);
    private DelRefreshCD eventRefreshCD;
    public HeroData hero;

    private int mTemplateId = 0;

    #region ---属性操作---
    /// <summary>
    /// Re-parses data only when the ID actually changes.
    /// </summary>
    public int templateID
    {
        get { return mTemplateId; }
        set
        {
            if (mTemplateId != value)
            {
                mTemplateId = value;
                data.parseData(mTemplateId);
            }
        }
    }

    public bool active { get; set; }

    private CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat mCurCD = 0.0f;
    public float curCD
    {
        get { return mCurCD; }
        // Values at or below zero clamp to 0 and stop the countdown; listeners receive the clamped
        // value together with maxCD.
        private set
        {
            if (mCurCD != value)
            {
                mCurCD = value;
                if (mCurCD <= 0.0f)
                {
                    mCurCD = 0.0f;
                    eventUpdate = null;
                }
                if (eventRefreshCD != null)
                {
                    eventRefreshCD(mCurCD, maxCD);
                }
            }
        }
    }
    private CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat maxCD { get; set; }
    public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt level { get; set; }
    public int priorityCount { get; set; }
    private SkillData m_data;

    public SkillItem()
    {

    }

    /// <summary>
    /// This constructor skips Init and also fills effectDescribe from the hero.
    /// </summary>
    public SkillItem(HeroData heroData, int id)
    {
        hero = heroData;
        ParseData(id);
        effectDescribe.parseData(id, heroData, this);

        this.level = 1;
    }

    public SkillItem(int id)
    {
        ParseData(id);
        Init();
        this.hero = null;

        this.level = 1;

    }
    public SkillItem(int id, int lv)
    {
        ParseData(id);
        Init();
        this.hero = null;
        this.level = lv;

    }

    public SkillData data
    {
        get
        {
            if (m_data == null)
            {
                // Created on first access, which parses the current templateID.
                m_data = new SkillData(templateID);
            }

            return m_data;
        }
    }
    #endregion

    public void Init()
    {
        curCD = 0.0f;
        priorityCount = 0;
    }

    /// <summary>
    /// Subtracts the frame time on each Update while installed; a 1.5 second cooldown lasts about
    /// 90 frames at 60 fps.
    /// </summary>
    private void UpdateCD()
    {
        curCD -= Time.deltaTime;
    }
    public void Update()
    {
        if (eventUpdate != null)
            eventUpdate();
        else
        {
        }
    }
    void ParseData(int id)
    {
        templateID = id;
        maxCD = data.cd;
    }

    public bool CanUse()
    {
        return (curCD <= 0.0f);
    }

    public void OnSkill()
    {
        curCD = maxCD;
        eventUpdate = UpdateCD;
    }

    /// <summary>
    /// Keeps the remaining fraction of the cooldown. With base cd 10, 5 seconds left and maxCD 10,
    /// the rate is 0.5. Percent -0.2 and num 50 then give maxCD 8.5 and curCD 4.25. A skill that is
    /// off cooldown stays at 0.
    /// </summary>
    public void SetCDByBuff(float percent, float num)
    {
        float rate = maxCD > 0.0f ? this.curCD / maxCD : 0.0f;
        maxCD = data.cd * (1.0f + percent) + num * 0.01f;
        curCD = maxCD * rate;
    }

    public void SetCDMore(float _newCD)
    {
        // Only lengthens the current cooldown; a shorter value is ignored.
        if (_newCD > this.curCD)
        {
            this.curCD = _newCD;
            eventUpdate = UpdateCD;
        }
    }

    public float GetRange()
    {
        return data.range_R;
    }
    public void AddPriority()
    {
        priorityCount++;
    }
    public void LoginEventCD(DelRefreshCD method)
    {
        eventRefreshCD += method;
        // Calls the new listener at once so it shows the current state without waiting for a
        // change.
        method(mCurCD, maxCD);
    }
    public void LogoutEventCD(DelRefreshCD method)
    {
        eventRefreshCD -= method;
    }
    #region --- public data ---

    public SkillItemDescribe effectDescribe = new SkillItemDescribe();

    #endregion
}
