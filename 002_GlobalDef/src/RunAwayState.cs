/*
 * Puts the character into STAT_ACTION_RUN_AWAY and keeps the task Running until that state's exit
 * delegate fires, then reports Success. It ends at once when there is no target or the state
 * cannot be entered.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;
using Debug = UnityEngine.Debug;

[TaskDescription("逃跑")]
[TaskCategory("AI")]
class RunAwayState : BaseState
{
    public RunAwayState()
    {
        
    }
    
    public RunAwayState(string name) : base(name)
    {

    }

    public override void OnStart()
    {
        if (!initData())
        {
            return;
        }
        if (!CheckHasTarget())
        {
            bExitCurState = true;
            return;
        }
        m_char.SetActionStatDelegates(enStat.STAT_ACTION_RUN_AWAY, "exit", ExitDelegate);
        bExitCurState = !m_char.SetCurActionState(enStat.STAT_ACTION_RUN_AWAY);
        if (bExitCurState)
        {
            return;
        }
    }

    public override TaskStatus OnUpdate()
    {
        if (bExitCurState)
        {
            return TaskStatus.Success;
        }
        return TaskStatus.Running;
    }
    
    /// <summary>
    /// Registered as the run-away state's "exit" callback, so the next OnUpdate returns Success.
    /// </summary>
    public bool ExitDelegate()
    {
        bExitCurState = true;
        return true;
    }
}
