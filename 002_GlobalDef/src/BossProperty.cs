/*
 * Extends enemy properties with boss-only fields read from the template row: three health
 * thresholds with their AI ids, a five-entry animation-name map, and a transformation type with
 * three id and health pairs. parseData runs the base parse first and then these three readers in a
 * fixed order, so that m_data and m_templateID are in place for the reads.
 */
using UnityEngine;
using CJ;

public class BossProperty : EnemyProperty {
    public BossProperty()
        : base() {
    }

    public override void parseData(int templateID) {
        base.parseData(templateID);

        InitAI();
        InitAnimMap();
        InitTransformation();
    }

    private void InitAI() {//在不同阶段 执行不同的 ai
        state1 = m_data.getFloat(m_templateID, "state1"); 
        ai1 = m_data.getInt(m_templateID, "ai1");
        state2 = m_data.getFloat(m_templateID, "state2"); 
        ai2 = m_data.getInt(m_templateID, "ai2");
        state3 = m_data.getFloat(m_templateID, "state3"); 
        ai3 = m_data.getInt(m_templateID, "ai3");

        // Starts the fallback AI at the first band's id, which GetAIStepID returns once health is
        // at or below every threshold.
        newAiStepID = ai1;
    }

    protected override void InitAnimMap() {
        // Clearing first lets a reparse replace the map, since Add throws on a key that is already
        // present.
        animMap.Clear();
        string idle = m_data.getStr(m_templateID, "idle");
        animMap.Add("idle", idle);
        string run = m_data.getStr(m_templateID, "run");
        animMap.Add("run", run);
        string walk = m_data.getStr(m_templateID, "walk");
        animMap.Add("walk", walk);
        string appear = m_data.getStr(m_templateID, "appear");
        animMap.Add("appear", appear);
        string dead = m_data.getStr(m_templateID, "dead");
        animMap.Add("dead", dead);
    }

    private void InitTransformation() {
        this.transform_type = m_data.getInt (m_templateID, "transform_type");
        this.transform_ID1 = m_data.getInt (m_templateID, "transform_ID1");
        this.transform_hp1 = m_data.getInt (m_templateID, "transform_hp1");
        this.transform_ID2 = m_data.getInt (m_templateID, "transform_ID2");
        this.transform_hp2 = m_data.getInt (m_templateID, "transform_hp2");
        this.transform_ID3 = m_data.getInt (m_templateID, "transform_ID3");
        this.transform_hp3 = m_data.getInt (m_templateID, "transform_hp3");
    }
}
