/*
 * Moves the character toward its current target through the move action state. The task succeeds
 * once the target is closer than areaRadius. Unlike Move2Player, it reports Failure on ticks where
 * the target is still out of range, and OnUpdate checks the distance itself. The stepping is done
 * by the delegate the character calls.
 */
using UnityEngine;
using System.Security.Cryptography;

using BehaviorDesigner.Runtime.Tasks;

//追目标,到攻击范围
[TaskCategory("AI")]
[TaskDescription("移动到指定目标坐标")]
public class Move2Target : BaseState
{
    public float areaRadius = 0.5f;
    private bool bInitAreaRadius = false;
    public Move2Target()
    {
    }

    public Move2Target(string name) : base(name)
    {
    }

    public override void OnAwake()
    {
        initData();
    }

    public override void OnStart()
    {
        if (!initData())
        {
            return;
        }
        if (!bInitAreaRadius)
        {
            // The inspector value is overwritten by the attack distance, on the first start only.
            bInitAreaRadius = true;
            areaRadius = m_char.GetAtkDis();
        }
        enStat curActionIdx = m_char.GetCurActionState();
        m_char.SetActionStatDelegates(enStat.STAT_ACTION_MOVE, "update", UpdateDelegate);
        m_char.SetActionStatDelegates(enStat.STAT_ACTION_MOVE, "exit", ExitDelegate);
        bExitCurState = !m_char.SetCurActionState(enStat.STAT_ACTION_MOVE);
        if (bExitCurState)
        {
            return;
        }
        retTaskStatus = TaskStatus.Failure;

        PlayAnimation("run");
    }
    public override void OnEnd()
    {
    }
    public override TaskStatus OnUpdate()
    {
        float dis = Vector3.Distance(m_char.GetTargetPos(), m_char.GetCurPos());
        // The distance here is full 3D, while the step direction ignores y. Example: with attack
        // distance 1.5, a target 1.2 away gives Success and one 1.8 away gives Failure. Once set,
        // Success is not reset within the run.
        if (dis < areaRadius)
            retTaskStatus = TaskStatus.Success;
        return retTaskStatus;
    }

    private bool UpdateDelegate()
    {
        // With no target, the delegate moves nothing but still reports true, so the move state
        // stays active.
        if (m_char.target != null)
        {
            Vector3 dir = m_char.GetTargetPos() - m_char.GetCurPos();
            dir.y = 0;
            dir = Vector3.Normalize(dir);
            float speed = m_char.GetMoveSpeed();
            m_char.Move(dir, speed);
        }
        return true;
    }

    private bool ExitDelegate()
    {
        bExitCurState = true;
        retTaskStatus = TaskStatus.Failure;
        return true;
    }
}
