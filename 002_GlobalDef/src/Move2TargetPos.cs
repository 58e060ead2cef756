/*
 * Walks the character toward the heal point that GetAddHpTargetPos stores in aiAddHpTargetPos, by
 * installing move-state delegates. Arrival is left to CheckTargetInDis, which tests the same
 * point. The task succeeds as soon as the move state starts.
 */
using UnityEngine;
using System.Security.Cryptography;

using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

//移弄到目标点
[TaskCategory("AI")]
[TaskDescription("移动到指定目标坐标")]
public class Move2TargetPos : BaseState
{
    public SharedVector3 targetPos;

    public Move2TargetPos()
    {
    }

    public Move2TargetPos(string name) : base(name)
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
        enStat curActionIdx = m_char.GetCurActionState();
        // When the character is already in the move state, the existing delegates are left in
        // place. retTaskStatus then keeps whatever value it already held.
        if (curActionIdx != enStat.STAT_ACTION_MOVE)
        {
            m_char.SetActionStatDelegates(enStat.STAT_ACTION_MOVE, "update", UpdateDelegate);
            m_char.SetActionStatDelegates(enStat.STAT_ACTION_MOVE, "exit", ExitDelegate);
            bExitCurState = !m_char.SetCurActionState(enStat.STAT_ACTION_MOVE);
            if (bExitCurState)
            {
                return;
            }
            retTaskStatus = TaskStatus.Success;

            PlayAnimation("run");
        }
    }

    public override void OnEnd()
    {
    }

    public override TaskStatus OnUpdate()
    {
        return retTaskStatus;
    }

    private bool UpdateDelegate()
    {
        PlayAnimation("run");

        // The direction is flattened on y. At the point itself the vector is zero, and
        // Vector3.Normalize returns zero for it, so Move gets no direction.
        Vector3 dir = m_char.aiAddHpTargetPos - m_char.GetCurPos();
        dir.y = 0;
        dir = Vector3.Normalize(dir);
        float speed = m_char.GetMoveSpeed();
        m_char.Move(dir, speed);
        return true;
    }

    private bool ExitDelegate()
    {
        bExitCurState = true;
        retTaskStatus = TaskStatus.Failure;
        return true;
    }
}
