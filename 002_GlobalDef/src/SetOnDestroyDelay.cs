/*
 * Delayed-removal death task: clears invincibility and the bomber warning, stops the AI, and
 * removes the shadow and health bar. It then schedules destruction after 3 seconds, moves the
 * character 1000 units down and plays the death effect, then succeeds.
 */
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;

//延迟死亡
[TaskCategory("AI")]
[TaskDescription("延迟销毁")]
public class SetOnDestroyDelay : BaseState
{
    public SetOnDestroyDelay()
    {
    }

    public SetOnDestroyDelay(string name) : base(name)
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
        m_char.invincible = false;
        Enemy enemy = m_char as Enemy;
        if (enemy != null)
        {
            enemy.HideBomberWarning();
        }
        m_char.EndAI(false);
        m_char.HideShadow();
        m_char.DestroyHpBar();
        m_char.SetDestroyDelay(3.0f);

        // The position is read before the move, so the death effect appears where the character
        // stood, not 1000 units below.
        Vector3 curPos = m_char.GetCurPos();
        Vector3 movePos = curPos;
        movePos.y -= 1000;
        m_char.SetCurPos(movePos);

        int deadType = m_char.GetDeadModeType();
        SplitBloodManager.instance.EnemyDeadEffect(m_char, deadType, curPos, m_char.GetMainTexture(), m_char.GetScale(), Vector3.zero);

        retTaskStatus = TaskStatus.Success;
    }

    public override void OnEnd()
    {
    }

    public override TaskStatus OnUpdate()
    {
        return retTaskStatus;
    }
}
