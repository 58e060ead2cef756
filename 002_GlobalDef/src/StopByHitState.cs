/*
 * Keeps a character that was hit waiting: the task stays Running until no enemies remain, then
 * returns Success. It ends at once if initData fails or the character is not in STAT_ACTION_HIT
 * when the task starts.
 */
using System;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;
using Exception = System.Exception;
using Debug = UnityEngine.Debug;

[TaskDescription("受到攻击后停止移动")]
[TaskCategory("AI")]
class StopByHitState : BaseState
{
    private bool bHit = false;
    private int tmpTick = 0;
    public int checkTick = 30;

    public StopByHitState()
    {
    }

    public override void OnAwake()
    {
    }

    public override void OnStart()
    {
        if (!initData())
        {
            bExitCurState = true;
            return;
        }
        if (m_char.GetCurActionState() == enStat.STAT_ACTION_HIT)
        {
            bHit = false;
            tmpTick = 0;
        }
        else
        {
            bExitCurState = true;
            return;
        }
    }

    public override void OnEnd()
    {
        
    }

    public override TaskStatus OnUpdate()
    {
        if (bExitCurState)
        {
            return TaskStatus.Success;
        }
        CheckAllEnemyDead();
        return TaskStatus.Running;
    }

    void CheckAllEnemyDead()
    {
        tmpTick++;
        // The enemy count is polled only when the tick counter passes checkTick, so with 30 it is
        // read every 31st update. A count of 0 ends the task.
        if (tmpTick > checkTick)
        {
            tmpTick = 0;
            bool isAllDead = EnemyCtrl.instance.existingEnemyCount == 0;
            if (isAllDead)
            {
                bExitCurState = true;
            }
        }
    }
}
