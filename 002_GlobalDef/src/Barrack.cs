/*
 * Runs a barrack building that, after one Init, spawns each listed enemy group at its enemy door
 * when triggered and tells the level flow when it dies. Init creates the art object if it is
 * missing and registers it with the sign UI. The child object made by CreateTrigger holds a
 * BarrackTrigger that points back to this barrack.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Barrack : BuildGlobal
{
    private bool isInit;
    public bool isSign = true;
    public List<CreateEnemyParams> enemyParams = new List<CreateEnemyParams>();

    public override void Init()
    {
        // The isInit flag makes any later call do nothing, and TriggerEvent refuses to spawn until
        // it is set.
        if (!isInit)
        {
            isInit = true;
            if (res == null)
            {
                CreateRes();
                Debuger.Log("----------create art ", gameObject);
            }
            base.Init();
            if (isSign && res)
            {
                UISignCtrl.instance.LoginBarrack(res.transform);
            }
        }
    }
    IEnumerator Excute()
    {
        if (enemyDoor)
        {
            foreach (CreateEnemyParams cp in enemyParams)
            {
                if (LevelFlowCtrl.instance)
                {
                    LevelFlowCtrl.instance.executor.AddLimitEnemiesWithBarrack(enemyDoor, cp);
                }
                // The 0.1 second wait follows each entry, so three entries take about 0.3 seconds,
                // and it still runs when no LevelFlowCtrl exists.
                yield return new WaitForSeconds(0.1f);
            }
        }
    }
    protected override void DeadEvent(Character target)
    {
        LevelFlowCtrl.instance.KillBarrackEvent();
        if (isSign && res)
        {
            // Unregisters the same transform that Init registered with the sign UI.
            UISignCtrl.instance.LogoutBarrack(res.transform);
        }
        base.DeadEvent(target);
    }
    public override bool TriggerEvent()
    {
        if (isInit)
        {
            StartCoroutine(Excute());
            return true;
        }
        return false;
    }
    public override GameObject CreateTrigger()
    {
        GameObject trig = KMTools.AddGameObj(gameObject);
        BarrackTrigger barraTrig = trig.AddComponent<BarrackTrigger>();
        this.trigger = barraTrig;
        barraTrig.target = this;
        trig.name = "Trigger";
        return trig;
    }
}
