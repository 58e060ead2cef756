/*
 * Drives a building in a continuing level flow: the building type, read from the template data,
 * decides whether startup spawns enemies, and a death is reported to the LevelFlowContinue passed
 * to Init.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BuildContinue : Build
{
    LevelFlowContinue continueTarget;
    public List<CreateEnemyParams> enemyParams = new List<CreateEnemyParams>();
    public GlobalDef.BuildType buildType
    {
        get {
            // The type is looked up from the template record for templateID on every read, not
            // cached.
            return (GlobalDef.BuildType)MonsterItem.GetData(templateID).buildType;
        }
    }
    public void Init(LevelFlowContinue target,bool hasDeadEvent)
    {
        continueTarget = target;
        if (hasDeadEvent)
        {
            // InitUnit subscribes DeadEvent in any case, and keeps one subscription.
            unit.eventDead += DeadEvent;
        }
        Init();
    }
    public override void Init()
    {
        // TriggerEvent runs before InitUnit, so a barrack's spawn coroutine is already started
        // when the unit is set up.
        TriggerEvent();
        InitUnit();
    }
    public override bool TriggerEvent()
    {
        // Only barracks act here; the other listed types and any unlisted type do nothing, and the
        // result is true in every case.
        switch (buildType)
        { 
            case GlobalDef.BuildType.Barrack:
                StartCoroutine( BarrackEvent());
                break;
            case GlobalDef.BuildType.Parclose:
            case GlobalDef.BuildType.Gate:
            case GlobalDef.BuildType.Castle:
            case GlobalDef.BuildType.TowerBase:
                break;
        }
        return true;
    }
    protected override void DeadEvent(Character target)
    {
        // Relies on continueTarget, which only the two-argument Init sets.
        continueTarget.KillBuild(this);
        base.DeadEvent(target);
    }
    IEnumerator BarrackEvent()
    {
        if (enemyDoor)
        {
            foreach (CreateEnemyParams cp in enemyParams)
            {
                // The wait comes before each spawn, so even the first group is delayed 0.01
                // seconds.
                yield return new WaitForSeconds(0.01f);
                LevelFlowCtrl.instance.executor.AddLimitEnemiesWithBarrack(enemyDoor, cp);
            }
        }
    }
}
