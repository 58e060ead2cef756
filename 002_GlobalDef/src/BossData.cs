/*
 * Holds per-template boss settings on top of the generic monster data. After the base parse it
 * fills an animation-speed table and the dead-count flag from the boss table. Most other answers
 * are forwarded to the BossProperty created in the constructor, which points that property at the
 * boss table, so parseData must run before any getter returns template values. GetAIStepID picks
 * an AI id from the current health fraction, and the transformation getters map a step index from
 * 0 to 2 onto three fixed fields.
 */
using UnityEngine;
using System.Collections.Generic;

public class BossData : MonsterData {
    /// <summary>
    /// Set by GetAIStepID only when one of the three health bands matches.
    /// </summary>
    private int curAI; //当前阶段
    /// <summary>
    /// Keyed by table column name. Only the six columns read in InitAnimSpeed appear here, and
    /// GetAnimSpeed returns 1 for any other key.
    /// </summary>
    private Dictionary<string, float> m_animSpeed = new Dictionary<string, float>();

    public BossData()
        : base() {
        property = new BossProperty();
        property.data = StaticMonster_boss.Instance();
    }

    public override void parseData(int templateId) {
        base.parseData(templateId);

        InitAnimSpeed(templateId);
        int dead_count = StaticMonster_boss.Instance().getInt(templateId, "dead_count");
        // Only a table value of exactly 1 turns on dead counting.
        property.isNeedDeadCount = dead_count == 1 ? true : false;
    }

    private void InitAnimSpeed(int templateId) {
        float speed_move = StaticMonster_boss.Instance().getFloat(templateId, "speed_move");
        m_animSpeed["speed_move"] = speed_move;
        float speed_b_attack1 = StaticMonster_boss.Instance().getFloat(templateId, "speed_b_attack1");
        m_animSpeed["speed_b_attack1"] = speed_b_attack1;
        float speed_b_attack2 = StaticMonster_boss.Instance().getFloat(templateId, "speed_b_attack2");
        m_animSpeed["speed_b_attack2"] = speed_b_attack2;
        float speed_b_attack3 = StaticMonster_boss.Instance().getFloat(templateId, "speed_b_attack3");
        m_animSpeed["speed_b_attack3"] = speed_b_attack3;
        float speed_idle = StaticMonster_boss.Instance().getFloat(templateId, "speed_idle");
        m_animSpeed["speed_idle"] = speed_idle;
        float speed_down = StaticMonster_boss.Instance().getFloat(templateId, "speed_down");
        m_animSpeed["speed_down"] = speed_down;
    }

    public override string GetAnimName(string animKey) {
        return property.GetAnimName(animKey);
    }
    /// <summary>
    /// 获取 ai 结果 , 距离某个血量界限越近
    /// </summary>
    public override int GetAIStepID() {
        // Bands are checked from the top. With state1 0.7, state2 0.4, state3 0.1 and 50 of 100
        // HP, the fraction 0.5 fails the first test and passes the second, giving ai2. A fraction
        // at or below state3, or a max HP of zero, skips the bands and returns newAiStepID without
        // changing curAI.
        float curhp = getCurPro(CJ.HurtType.best); //当前血量
        float maxhp = getMaxHP(); //总血量
        if (maxhp > 0.0f) {
            float percentage = curhp / maxhp; //当前血量占比
            if (percentage > property.state1) {
                this.curAI = property.ai1;
                return this.curAI;
            } else if (percentage > property.state2) {
                this.curAI = property.ai2;
                return this.curAI;
            } else if (percentage > property.state3) {
                this.curAI = property.ai3;
                return this.curAI;
            }
        }
        return property.newAiStepID;
    }
    /// <summary>
    /// 获取 特定动画的速度
    /// </summary>
    public override float GetAnimSpeed(string animName) {
        if (m_animSpeed.ContainsKey(animName)) {
            return m_animSpeed[animName];
        } else {
            return 1.0f;
        }
    }

    public override int GetTransformationType() { //-1为不变身
        return property.transform_type;
    }

    /// <summary>
    /// Steps outside 0 to 2 yield 0 rather than an error; GetTransformationStepID below follows the
    /// same rule.
    /// </summary>
    public override int GetTransformationStepHp(int nStep) {
        switch (nStep) {
            case 0:
                return property.transform_hp1;
            case 1:
                return property.transform_hp2;
            case 2:
                return property.transform_hp3;
            default:
                return 0;
        }
    }

    public override int GetTransformationStepID(int nStep) {
        switch (nStep) {
            case 0:
                return property.transform_ID1;
            case 1:
                return property.transform_ID2;
            case 2:
                return property.transform_ID3;
            default:
                return 0;
        }
    }

    public override bool IsNeedDeadCount() {
        return property.isNeedDeadCount;
    }
}
