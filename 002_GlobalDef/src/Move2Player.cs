/*
 * Chases ObjectManager.myPlayer by taking over the character's move action state. OnStart installs
 * update and exit delegates, and the character then calls UpdateDelegate each frame to steer and
 * step toward the player. The task reports Success as soon as the state switch is accepted, so
 * walking goes on after the tree moves past it, for as long as the move state lasts.
 */
using UnityEngine;
using System.Security.Cryptography;

using BehaviorDesigner.Runtime.Tasks;

//追主角
[TaskCategory("AI")]
[TaskDescription("移动到玩家坐标")]
//移动到玩家坐标
public class Move2Player : BaseState
{
    public Move2Player()
    {
    }

    public Move2Player(string name) : base(name)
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
        m_char.SetActionStatDelegates(enStat.STAT_ACTION_MOVE, "update", UpdateDelegate);
        m_char.SetActionStatDelegates(enStat.STAT_ACTION_MOVE, "exit", ExitDelegate);
        // If the character refuses the move state, the task stops here without playing the run
        // animation.
        bExitCurState = !m_char.SetCurActionState(enStat.STAT_ACTION_MOVE);
        if (bExitCurState)
        {
            return;
        }
        retTaskStatus = TaskStatus.Success;

        PlayAnimation("run");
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
        if (ObjectManager.myPlayer != null)
        {
            PlayAnimation("run");
            m_char.ChangeTarget(ObjectManager.myPlayer);
            // The direction is flattened on y before it is normalised, so each step stays
            // horizontal. The player is set as the target again every frame.
            Vector3 dir = ObjectManager.myPlayer.GetCurPos() - m_char.GetCurPos();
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
        // Once the move state ends, any later update of this task reports Failure.
        retTaskStatus = TaskStatus.Failure;
        return true;
    }
}
