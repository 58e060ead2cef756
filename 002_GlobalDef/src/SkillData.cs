/*
 * Loads one skill template's display text, cooldown, ranges, interruption flags and five effect
 * slots from the StaticSkill table into fields. parseData can be called again on the same object
 * to reload it for another template. The shared static instance handed out by GetData relies on
 * that reuse.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class SkillData : BaseItem
{
    public string icon;
    public string name;
    public ObscuredFloat cd;
    public int face_type;
    public string describe;
    public string info;
    public int rageskill_type;
    public ObscuredInt realm;//技能区分男女性质 0男1女
    public int camera;
    public int range_type;
    public float boss_warningtime;
    public ObscuredFloat range_R;
    public float magic;
    public int editor_config_id;
    public float indicator_range;
    public int combo_skill;
    public int invincible;
    public ObscuredInt costSkillStone;
    public bool stopBySilenceFear;
    public bool stopByShackles;
    public bool stopByVertigoDown;
    public bool stopByFlyBack;

    public string gifName;
    public int gifFrame;

    /// <summary>
    /// One of the five per-skill effect slots, read from columns suffixed with the slot index 0 to
    /// 4.
    /// </summary>
    public class EffectParam
    {
        public int type;
        public int obj;
        public ObscuredFloat parameter1;
        public ObscuredFloat parameter2;
        public ObscuredFloat parameter3;
        public int RT_effect;
        public string acceptor_effectid;
        public int formulaid1;
    }

    /// <summary>
    /// Single instance shared by every GetData caller.
    /// </summary>
    private static SkillData data = null;
    /// <summary>
    /// Each call re-parses the same object, so a caller holding an earlier result sees it
    /// overwritten with the newest template.
    /// </summary>
    public static SkillData GetData(int templateID)
    {
        if (data == null)
        {
            data = new SkillData(templateID);
        }
        else
        {
            data.parseData(templateID);
        }
        return data;
    }

    /// <summary>
    /// Five slots allocated up front, which SetEffects reuses on every re-parse.
    /// </summary>
    public EffectParam[] m_effects = new EffectParam[5];

    public bool bActive { get; set; }

    public SkillData(int id)
    {
        parseData(id);
    }

    public virtual void parseData(int id)
    {
        // templateID must be set first because SetEffects reads it.
        this.templateID = id;

        SetEffects();

        this.icon = StaticSkill.Instance().getStr((int)this.templateID, "icon");
        this.name = TextDataManager.GetStrFromStaticData(StaticSkill.Instance(), (int)this.templateID, "name");

        gifName = StaticSkill.Instance().getStr((int)this.templateID, "gif_id");
        gifFrame = StaticSkill.Instance().getInt((int)this.templateID, "gif_frame");

        // The table stores the cooldown in tenths, so a raw 15 becomes 1.5 seconds, which
        // SkillItem counts down with Time.deltaTime.
        this.cd = StaticSkill.Instance().getInt((int)this.templateID, "cd") / 10.0f;
        this.face_type = StaticSkill.Instance().getInt((int)this.templateID, "face_type");
        this.describe = TextDataManager.GetStrFromStaticData(StaticSkill.Instance(), (int)this.templateID, "describe");
        this.info = TextDataManager.GetStrFromStaticData(StaticSkill.Instance(), (int)this.templateID, "info");
        this.rageskill_type = StaticSkill.Instance().getInt((int)this.templateID, "rageskill_type");
        this.realm = StaticSkill.Instance().getInt((int)this.templateID, "realm");
        this.camera = StaticSkill.Instance().getInt((int)this.templateID, "camera");
        this.range_type = StaticSkill.Instance().getInt((int)this.templateID, "range_type");
        this.boss_warningtime = StaticSkill.Instance().getFloat((int)this.templateID, "boss_warningtime");
        this.range_R = StaticSkill.Instance().getFloat((int)this.templateID, "range_R");
        this.magic = StaticSkill.Instance().getFloat((int)this.templateID, "magic");
        this.editor_config_id = StaticSkill.Instance().getInt((int)this.templateID, "editor_config_id");
        // skill_range is divided by 100, so 250 becomes 2.5; range_R is kept as stored.
        this.indicator_range = StaticSkill.Instance().getFloat((int)this.templateID, "skill_range") / 100.0f;
        this.invincible = StaticSkill.Instance().getInt((int)this.templateID, "invincible");
        this.combo_skill = StaticSkill.Instance().getInt((int)this.templateID, "combo_skill");
        // The stone cost comes from the mp_num column.
        this.costSkillStone = StaticSkill.Instance().getInt((int)this.templateID, "mp_num");

        // Each interruption flag is true only when its column holds exactly 1; any other value
        // reads as false.
        this.stopBySilenceFear = StaticSkill.Instance().getInt((int)this.templateID, "silence_fear") == 1;
        this.stopByShackles = StaticSkill.Instance().getInt((int)this.templateID, "leash") == 1;
        this.stopByVertigoDown = StaticSkill.Instance().getInt((int)this.templateID, "stun_knock") == 1;
        this.stopByFlyBack = StaticSkill.Instance().getInt((int)this.templateID, "kickfly_push") == 1;

        // Uses the same exactly-1 rule as the flags above.
        bActive = StaticSkill.Instance().getInt((int)this.templateID, "active") == 1;
    }

    public void SetEffects()
    {
        for (int i = 0; i < 5; ++i)
        {
            // Creates a slot object only on the first parse; later parses overwrite it in place.
            if (m_effects[i] == null) m_effects[i] = new EffectParam();
            m_effects[i].type = StaticSkill.Instance().getInt((int)this.templateID, "type_" + i);
            m_effects[i].obj = StaticSkill.Instance().getInt((int)this.templateID, "object_" + i);
            m_effects[i].parameter1 = StaticSkill.Instance().getFloat((int)this.templateID, "parameter1_" + i);
            m_effects[i].parameter2 = StaticSkill.Instance().getFloat((int)this.templateID, "parameter2_" + i);
            // parameter3 comes from the variate column, which has no underscore before the index,
            // such as variate2 for slot 2.
            m_effects[i].parameter3 = StaticSkill.Instance().getFloat((int)this.templateID, "variate" + i);
            m_effects[i].RT_effect = StaticSkill.Instance().getInt((int)this.templateID, "RT_effect_" + i);
            m_effects[i].acceptor_effectid = StaticSkill.Instance().getStr((int)this.templateID, "acceptor_effectid_" + i);
            m_effects[i].formulaid1 = StaticSkill.Instance().getInt((int)this.templateID, "formulaid1_" + i);
        }
    }
}
