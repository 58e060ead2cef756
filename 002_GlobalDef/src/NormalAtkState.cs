/*
 * Attack task: switches the character into its attack action state. It waits until that state
 * exits, or until the target is gone or can no longer be attacked, then reports Success. Only an
 * exit delegate is installed, so the attack itself is carried out by the character's attack state.
 */
using UnityEngine;

using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

//主动攻击
[TaskCategory("AI")]
[TaskDescription("普通攻击状态")]
class NormalAtkState : BaseState
{
    public NormalAtkState()
    {
    }

    public NormalAtkState(string name) : base(name)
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
        // With no target, or when the character is dead, the task ends with Success on its next
        // update and never enters the attack state.
        if (!CheckHasTarget())
        {
            bExitCurState = true;
            return;
        }
        if (m_char.IsDead())
        {
            bExitCurState = true;
            return;
        }
        m_char.SetActionStatDelegates(enStat.STAT_ACTION_ATK, "exit", ExitDelegate);
        bExitCurState = !m_char.SetCurActionState(enStat.STAT_ACTION_ATK);
        if (bExitCurState)
        {
            return;
        }
    }
    public override void OnEnd()
    {
    }

    public override TaskStatus OnUpdate()
    {
        // This check runs on every tick, so losing the target also ends the task with Success, not
        // Failure.
        if (m_char.target == null || !m_char.target.CanBeAtk())
        {
            bExitCurState = true;
        }
        if (bExitCurState)
        {
            return TaskStatus.Success;
        }
        return TaskStatus.Running;
    }

    public bool ExitDelegate()
    {
        bExitCurState = true;
        return true;
    }

    public bool WarningDelegate()
    {
        return true;
    }
}
