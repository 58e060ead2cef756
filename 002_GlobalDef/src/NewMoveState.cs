/*
 * Move task: puts the character into its move action state. Every frame, through UpdateDelegate,
 * setDir picks a facing from mov_type and the character steps along that facing at its move speed.
 * Within this class, the exit flag is raised only by the exit delegate or by a refused state
 * change. Either way the task then reports Success, and OnEnd removes the delegates.
 */
using UnityEngine;

using BehaviorDesigner.Runtime.Tasks;

//运动
[TaskCategory("AI")]
[TaskDescription("新AI移动状态,mov_type 1:向主角移动, 2:向前移动, 3:向后移动, 4:随机移动")]
class NewMoveState : BaseState
{
    /// <summary>
    /// Passed to setDir on every frame, so a change while the task runs takes effect on the next
    /// frame.
    /// </summary>
    public int mov_type = 4; //1,2,3,4 对应不同的移动类型
    public float mov_spd = 0.5f;
    string moveAnim;
    float recordAnimSpeed = 1.0f;
    public NewMoveState()
    {
    }

    public NewMoveState(string name) : base(name)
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
        m_char.SetActionStatDelegates(enStat.STAT_ACTION_MOVE, "update", UpdateDelegate);
        m_char.SetActionStatDelegates(enStat.STAT_ACTION_MOVE, "exit", ExitDelegate);
        // A refused move state sets the exit flag, so the next update reports Success without any
        // movement.
        bExitCurState = !m_char.SetCurActionState(enStat.STAT_ACTION_MOVE);
        if (bExitCurState)
        {
            return;
        }

        PlayAnimation("run");
        PlayAnimBySpeed(mov_spd);
    }

    public override void OnEnd()
    {
        // Clearing both delegates stops the character from calling back into this task after it
        // ends.
        m_char.SetActionStatDelegates(enStat.STAT_ACTION_MOVE, "update", null);
        m_char.SetActionStatDelegates(enStat.STAT_ACTION_MOVE, "exit", null);
    }

    public override TaskStatus OnUpdate()
    {
        if (bExitCurState)
        {
            return TaskStatus.Success;
        }
        return TaskStatus.Running;
    }

    public bool UpdateDelegate()
    {
        setDir(mov_type);
        float speed = m_char.GetMoveSpeed();
        // The character walks along its current facing, set by setDir(mov_type), at the run speed.
        m_char.Move(m_char.GetCurDir(), speed);
        return true;
    }

    public bool ExitDelegate()
    {
        bExitCurState = true;
        return true;
    }

    private void PlayAnimBySpeed(float speed)
    {
        float moveSpeed = m_char.GetMoveSpeed();
        float walkSpeed = m_char.GetWalkSpeed();
    }

    private void EndPlayAnimBySpeed()
    {
    }
}
