/*
 * Idle task: switches the character into its idle action state and holds it for waitTime seconds,
 * turning it smoothly toward its current direction each frame. OnStart installs the idle update
 * and exit delegates, and the character's state machine then drives UpdateDelegate. OnUpdate
 * reports Running until one of these sets bExitCurState. OnEnd removes the delegates so the
 * character stops calling back into a finished task.
 */
using UnityEngine;

using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

//发呆
[TaskCategory("AI")]
[TaskDescription("新AI发呆状态")]
class NewIdleState : BaseState
{
    int aiID = 0;
    private AIStepStruct m_data;
    public NewIdleState()
    {
    }

    public NewIdleState(string name) : base(name)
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
        // When the probability check fails, no delegates are installed and OnUpdate returns
        // whatever bExitCurState and retTaskStatus already hold.
        if (!CheckProbability())
        {
            return;
        }
        m_char.SetActionStatDelegates(enStat.STAT_ACTION_IDLE, "update", UpdateDelegate);
        m_char.SetActionStatDelegates(enStat.STAT_ACTION_IDLE, "exit", ExitDelegate);
        bExitCurState = !m_char.SetCurActionState(enStat.STAT_ACTION_IDLE);
        if (bExitCurState)
        {
            // A refused idle state ends the task with Failure on its next update.
            retTaskStatus = TaskStatus.Failure;
            return ;
        }

        PlayAnimation("idle");
    }

    private void UpdateAIStep()
    {
        if (m_data == null)
        {
            aiID = m_char.GetAIStepID();
            AIStepManager a = AIStepManager.instance;
            m_data = a.GetDataByID(aiID);
        }
        if (m_data != null)
        {
            AIStepItem item = m_data.GetStep(m_char.m_aiStepIndex);
            if (item != null && item.key == 1)
            {
                waitTime = item.value1;
            }
        }

        float time = m_char.GetAnimationTime(m_animName);
        int num = (int)Mathf.Ceil(waitTime / time);
        waitTime = num * time;
    }

    public override void OnEnd()
    {
        m_char.SetActionStatDelegates(enStat.STAT_ACTION_IDLE, "update", null);
        m_char.SetActionStatDelegates(enStat.STAT_ACTION_IDLE, "exit", null);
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
        // Frame time accumulates until it reaches waitTime. The counter is then reset to zero, so
        // the next run starts fresh.
        tempTime += Time.deltaTime;
        if (tempTime >= waitTime)
        {
            tempTime = 0;
            bExitCurState = true;
        }
        setDir(1);
        // A Lerp factor of deltaTime * 8 closes about 8/60 ≈ 13% of the remaining turn per frame
        // at 60 fps, so the turn eases in rather than snapping.
        Quaternion targetRotation = Quaternion.LookRotation(m_char.GetCurDir());
        m_char.SetCurRotation(Quaternion.Lerp(m_char.GetCurRotation(), targetRotation, Time.deltaTime * 8));
        return true;
    }

    /// <summary>
    /// Sets only the exit flag, so OnUpdate returns the current retTaskStatus rather than forcing
    /// Failure.
    /// </summary>
    public bool ExitDelegate()
    {
        bExitCurState = true;
        return true;
    }
}
