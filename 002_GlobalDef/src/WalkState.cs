/*
 * Walks a character toward its target in STAT_ACTION_MOVE. It ends with Success once within attack
 * range and facing the target, and with Failure when the target is beyond walk range.
 * UpdateDelegate, registered on the move state, does the per-update work. OnUpdate returns
 * retTaskStatus after bExitCurState is set, and OnEnd unregisters both delegates.
 */
using System;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;
using Exception = System.Exception;
using Debug = UnityEngine.Debug;

[TaskCategory("AI")]
[TaskDescription("移动状态")]
class WalkState : BaseState
{
    private float walkDis = 0f;
    private float atkDis = 0f;
    /// <summary>
    /// Facing tolerance in degrees for starting an attack.
    /// </summary>
    private float m_minAngle = 15;

    public WalkState()
    {
        
    }
    
    public WalkState(string name) : base(name)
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
        m_char.SetActionStatDelegates(enStat.STAT_ACTION_MOVE, "update", UpdateDelegate);
        m_char.SetActionStatDelegates(enStat.STAT_ACTION_MOVE , "exit" , ExitDelegate);
        bExitCurState = !m_char.SetCurActionState(enStat.STAT_ACTION_MOVE);
        if (bExitCurState)
        {
            return;
        }
        
        PlayAnimation("walk");
        
        walkDis = m_char.GetWalkDis();
        atkDis = m_char.GetAtkDis();
        // In PVP the attack distance is shortened by 0.1, so 2.0 becomes 1.9.
        if (LevelData.IsPVPMode)
        {
            atkDis -= 0.1f;
        }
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
        if (!CheckHasTarget())
        {
            m_char.SetCurActionState(enStat.STAT_ACTION_IDLE);
            return true;
        }
        setDir(1);

        float dis = GetDistance();
        // Inside attack range the character stops moving. It succeeds only when facing within
        // m_minAngle of the flattened direction to the target, or when IsCurAtkSelfRound holds;
        // otherwise it turns one step toward the target this update.
        if (dis < atkDis)
        {
            Vector3 dir = m_char.targetTransform.position - m_char.myTransform.position;
            dir.y = 0;
            dir = Vector3.Normalize(dir);
            if (CheckForwardAngle(m_char.myTransform.forward, dir, m_minAngle) || m_char.IsCurAtkSelfRound())
            {
                m_char.SetTargetTouchPos();
                bExitCurState = true;
                retTaskStatus = TaskStatus.Success;
                return true;
            }
            else
            {
                Quaternion desiredRotation = Quaternion.LookRotation(dir);
                m_char.SetCurRotation(Quaternion.Lerp(m_char.GetCurRotation(), desiredRotation, Time.deltaTime * 8));
            }
        }
        else
        {
            // With atkDis 1.5 and walkDis 5, a distance of 6 fails and 3 keeps walking.
            if (dis > walkDis)
            {
                bExitCurState = true;
                retTaskStatus = TaskStatus.Failure;
                return true;
            }
            float moveSpeed = m_char.GetWalkSpeed();
            m_char.Move(m_char.GetCurDir(), moveSpeed);
        }

        return true;
    }
    
    public bool ExitDelegate()
    {
        bExitCurState = true;
        return true;
    }

    private bool CheckForwardAngle(Vector3 forward1, Vector3 forward2, float minAngle)
    {
        bool returnValue = false;
        float angle = Vector3.Angle(forward1, forward2);
        // Vector3.Angle returns 0 to 180, so only angle < minAngle decides: with 15, an angle of
        // 10 passes and 20 does not.
        returnValue = angle < minAngle && angle > -minAngle;
        return returnValue;
    }
}
