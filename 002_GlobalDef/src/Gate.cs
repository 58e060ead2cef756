/*
 * Gate building that tells LevelFlowCtrl it was destroyed before the usual building cleanup.
 */
using UnityEngine;

public class Gate :BuildGlobal
{
    protected override void DeadEvent(Character target)
    {
        LevelFlowCtrl.instance.KillGateEvent();
        base.DeadEvent(target);
    }

}
