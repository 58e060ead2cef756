/*
 * Random-walk task: enters the move action state, picks one random horizontal direction and walks
 * along it at walk speed. It stops when waitTime seconds pass or when the distance walked exceeds
 * mov_dis, whichever comes first. The walking happens in UpdateDelegate, which the character calls
 * while in the move state. OnUpdate reports Running until the exit flag is set, then returns
 * retTaskStatus.
 */
using UnityEngine;
using System;

using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

//随机移动
[TaskCategory("AI")]
[TaskDescription("随机移动")]
class NewRandomWalkState : BaseState
{
    Vector3 randomDir = Vector3.zero;
    float mov_spd = 0.5f;
    public float mov_dis = 100;
    float tmpMovDis = 0;

    public NewRandomWalkState()
    {
    }

    public NewRandomWalkState(string name) : base(name)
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
        if (!CheckProbability())
        {
            return;
        }
        m_char.SetActionStatDelegates(enStat.STAT_ACTION_MOVE, "update", UpdateDelegate);
        m_char.SetActionStatDelegates(enStat.STAT_ACTION_MOVE, "exit", ExitDelegate);
        bExitCurState = !m_char.SetCurActionState(enStat.STAT_ACTION_MOVE);
        if (bExitCurState)
        {
            retTaskStatus = TaskStatus.Failure;
            return;
        }
        PlayAnimation("walk");
        // Speed and the distance counter are set on each start, so every run uses the current walk
        // speed and a fresh distance budget.
        mov_spd = m_char.GetWalkSpeed();
        tmpMovDis = 0;

        MakeRandomDir();
    }

    public override void OnEnd()
    {
        m_char.SetActionStatDelegates(enStat.STAT_ACTION_MOVE, "update", null);
        m_char.SetActionStatDelegates(enStat.STAT_ACTION_MOVE, "exit", null);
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
            return true;//走完随机方向
        }
        else
        {
            // Move returns the distance actually covered this frame, and these amounts are summed.
            // Example: with mov_dis 100 and 2 units per frame, the total passes 100 on the 51st
            // frame (102) and the walk ends.
            float curMoveDis = m_char.Move(randomDir, mov_spd);
            tmpMovDis += curMoveDis;
            if (tmpMovDis > mov_dis)
            {
                tmpMovDis = 0;
                bExitCurState = true;
                return true;//走完随机方向
            }
        }
        return true;
    }

    public bool ExitDelegate()
    {
        bExitCurState = true;
        return true;
    }

    void MakeRandomDir()
    {
        // x and z are drawn from -1..1 and then normalised, which gives a unit direction on the
        // ground plane with y at 0.
        float x = UnityEngine.Random.Range(-1.0f, 1.0f);
        float z = UnityEngine.Random.Range(-1.0f, 1.0f);
        randomDir = Vector3.zero;
        randomDir.Set(x, 0, z);
        randomDir = Vector3.Normalize(randomDir);
    }
}
