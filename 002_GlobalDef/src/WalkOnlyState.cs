/*
 * Walks the character straight along its current facing at walk speed for a short fixed time,
 * ignoring any target, then reports Success. bHasWalk is never cleared, so with bOnce set, later
 * starts of the same task instance succeed at once without moving.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;

[TaskDescription("移动状态")]
[TaskCategory("AI")]
class WalkOnlyState : BaseState
{
    private bool bHasWalk = false;
    public bool bOnce = true;
    
    public WalkOnlyState()
    {
        
    }
    
    public WalkOnlyState(string name) : base(name)
    {

    }

    public override void OnAwake()
    {
        
    }

    public override void OnStart()
    {
        if (!initData())
        {
            return;
        }
        if (bOnce && bHasWalk)
        {
            retTaskStatus = TaskStatus.Success;
            bExitCurState = true;
            return;
        }
        m_char.SetActionStatDelegates(enStat.STAT_ACTION_MOVE, "update", UpdateDelegate);
        m_char.SetActionStatDelegates(enStat.STAT_ACTION_MOVE , "exit" , ExitDelegate);
        bExitCurState = !m_char.SetCurActionState(enStat.STAT_ACTION_MOVE);
        if (bExitCurState)
        {
            return;
        }
        PlayAnimation("walk");
        retTaskStatus = TaskStatus.Success;
        // UpdateDelegate adds deltaTime until the total passes this value. At 60 frames per second
        // the walk ends on about the 19th update.
        waitTime = 0.3f;
    }

    public override void OnEnd()
    {
        m_char.SetActionStatDelegates(enStat.STAT_ACTION_MOVE, "update", null);
        m_char.SetActionStatDelegates(enStat.STAT_ACTION_MOVE , "exit" , null);
    }

    public override TaskStatus OnUpdate()
    {
        if (bExitCurState)
        {
            return retTaskStatus;
        }
        return TaskStatus.Running;
    }

    public bool UpdateDelegate()
    {
        tempTime += Time.deltaTime;
        if (tempTime > waitTime)
        {
            tempTime = 0;
            bExitCurState = true;
            bHasWalk = true;
        }
        // The move still happens on the update that ends the walk.
        Vector3 curDir = m_transform.forward;
        float moveSpeed = m_char.GetWalkSpeed();
        m_char.Move(curDir, moveSpeed);
        return true;
    }
    
    public bool ExitDelegate()
    {
        bExitCurState = true;
        return true;
    }
}
