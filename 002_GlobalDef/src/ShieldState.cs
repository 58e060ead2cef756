/*
 * Walks a character toward its target under its shield skill. It finishes with Success on reaching
 * attack range, and with Failure when the target is lost or falls beyond walk range. OnStart uses
 * the starting distance to decide whether the shield state is needed at all. It then registers
 * UpdateDelegate and ExitDelegate on STAT_ACTION_SHIELD, and OnUpdate returns retTaskStatus once
 * bExitCurState is set.
 */
using System.Collections.Generic;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

[TaskDescription("开盾")]
[TaskCategory("AI")]
class ShieldState : BaseState
{
    float walkDis = 0f;
    float atkDis = 0f;

    public ShieldState()
    {
        
    }
    
    public ShieldState(string name) : base(name)
    {

    }

    public override void OnStart()
    {
        // Success is the default, so a character without a shield skill ends as if it had
        // succeeded.
        retTaskStatus = TaskStatus.Success;
        if (!initData())
        {
            retTaskStatus = TaskStatus.Failure;
            return;
        }
        if (!CheckHasTarget())
        {
            retTaskStatus = TaskStatus.Failure;
            bExitCurState = true;
            return;
        }

        var skill = m_char.GetShieldSkill();
        if (skill == null)
        {
            bExitCurState = true;
            return;
        }
        walkDis = m_char.GetWalkDis();
        atkDis = m_char.GetAtkDis();
        float dist = GetDistance();
        // With atkDis 1.5 and walkDis 5, a distance of 1 succeeds at once, 6 fails, and 3 enters
        // the shield state.
        if (dist < atkDis)
        {
            bExitCurState = true;
            retTaskStatus = TaskStatus.Success;
            return;
        }
        else if (dist > walkDis)
        {
            bExitCurState = true;
            retTaskStatus = TaskStatus.Failure;
            return;
        }
        int skill_id = skill.templateID;
        int buff_id = 450020;
        int skill_lvl = (int)skill.level;
        // The skill template id, a fixed buff id and the skill level are handed to
        // SetCurActionState as the state's data.
        Dictionary<string, object> aData = new Dictionary<string, object>();
        aData.Add("skill_id", skill_id);
        aData.Add("buff_id", buff_id);
        aData.Add("skill_lvl", skill_lvl);
        
        m_char.SetActionStatDelegates(enStat.STAT_ACTION_SHIELD, "update", UpdateDelegate);
        m_char.SetActionStatDelegates(enStat.STAT_ACTION_SHIELD , "exit" , ExitDelegate);
        bExitCurState = !m_char.SetCurActionState(enStat.STAT_ACTION_SHIELD, aData);
        if (bExitCurState)
        {
            return;
        }
        PlayAnimation("walk");
    }

    public override void OnEnd()
    {
        m_char.SetActionStatDelegates(enStat.STAT_ACTION_SHIELD, "update", null);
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
        if (m_char.target == null)
        {
            bExitCurState = true;
            retTaskStatus = TaskStatus.Failure;
            return true;
        }
        setDir(1);
        // The move happens before the distance is measured, so the checks below see the position
        // after this step.
        float moveSpeed = m_char.GetWalkSpeed();
        m_char.Move(m_char.GetCurDir(), moveSpeed);
        float dist = GetDistance();
        // A walkDis of 0 or less turns off the out-of-range failure.
        if (walkDis > 0 && dist > walkDis)
        {
            bExitCurState = true;
            retTaskStatus = TaskStatus.Failure;
            return true;
        }
        // Within attack range the character is turned to look at the target before the task
        // succeeds.
        if (dist < atkDis)
        {
            m_char.LookToTarget(m_char.targetTransform);
            bExitCurState = true;
            retTaskStatus = TaskStatus.Success;
        }
        return true;
    }
    
    public bool ExitDelegate()
    {
        bExitCurState = true;
        return true;
    }
}
