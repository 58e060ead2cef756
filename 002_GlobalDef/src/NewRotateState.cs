/*
 * Turn-in-place task in the idle action state. It picks a random angle between angleMin and
 * angleMax, flips its sign at random, and turns the character by that amount over a time set by
 * anglePerS. MakeRandomRotate sets the target rotation, waitTime and the blend rate once at start.
 * UpdateDelegate then blends toward the target each frame and sets the exit flag after waitTime.
 */
using UnityEngine;
using System;

using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

//旋转
[TaskCategory("AI")]
[TaskDescription("旋转状态")]
class NewRotateState : BaseState
{
    public int angleMin = 360;
    public int angleMax;
    public int anglePerS = 60;

    float toDegree;
    Quaternion newRotation;
    float amountPerDelta = 1;
    float mFactor;
    public NewRotateState()
    {
    }

    public NewRotateState(string name) : base(name)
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
        m_char.SetActionStatDelegates(enStat.STAT_ACTION_IDLE, "update", UpdateDelegate);
        m_char.SetActionStatDelegates(enStat.STAT_ACTION_IDLE, "exit", ExitDelegate);
        bExitCurState = !m_char.SetCurActionState(enStat.STAT_ACTION_IDLE);
        if (bExitCurState)
        {
            retTaskStatus = TaskStatus.Failure;
            return;
        }

        PlayAnimation("idle");
        MakeRandomRotate();
    }

    public override void OnEnd()
    {
        m_char.SetActionStatDelegates(enStat.STAT_ACTION_IDLE, "update", null);
        m_char.SetActionStatDelegates(enStat.STAT_ACTION_IDLE, "exit", null);
    }

    public override TaskStatus OnUpdate()
    {
        if (bExitCurState)
            return retTaskStatus;
        return TaskStatus.Running;
    }

    public bool UpdateDelegate()
    {
        mFactor += amountPerDelta * Time.deltaTime;
        // Blends from the transform's current rotation with a factor that grows each frame. The
        // turn therefore closes in faster as it goes and lands on the target when mFactor reaches
        // 1.
        m_char.SetCurRotation(Quaternion.Lerp(m_transform.rotation, newRotation, mFactor));
        tempTime += Time.deltaTime;
        if (tempTime > waitTime)
        {
            tempTime = 0;
            bExitCurState = true;
            return true;
        }
        return true;
    }

    public bool ExitDelegate()
    {
        bExitCurState = true;
        return true;
    }

    void MakeRandomRotate()
    {
        // Random.Range with int bounds returns a whole number of degrees. A negative rand turns
        // the other way, so left and right turns are about equally likely.
        toDegree = UnityEngine.Random.Range(angleMin, angleMax);
        float rand = UnityEngine.Random.Range(-1f, 1f);
        if (rand < 0f)
        {
            toDegree = -toDegree;
        }
        // The target is relative to the facing at start. waitTime = |toDegree| / anglePerS, so a
        // 90 degree turn at 60 degrees per second takes 1.5 s. Then amountPerDelta = 1/1.5 ≈ 0.67,
        // and mFactor reaches 1 after 1.5 s.
        newRotation = (Quaternion.Euler(0, toDegree, 0) * m_transform.rotation);
        waitTime = Math.Abs(toDegree / anglePerS);
        amountPerDelta = 1 / waitTime;
        mFactor = 0;
    }
}
