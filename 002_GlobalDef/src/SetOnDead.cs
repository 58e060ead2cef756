/*
 * One-shot death task: clears invincibility, runs the character's death handling and hides it. It
 * then asks SplitBloodManager for the death effect of the character's dead type at its position,
 * passing its texture and scale, and succeeds.
 */
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;

//设置死亡
[TaskCategory("AI")]
[TaskDescription("设置死亡")]
public class SetOnDead : BaseState
{
    public SetOnDead()
    {
    }

    public SetOnDead(string name) : base(name)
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
        m_char.ReleaseDataOnDead();
        m_char.BaseOnDead();
        m_char.Hide();

        int deadType = m_char.GetDeadModeType();
        SplitBloodManager.instance.EnemyDeadEffect(m_char, deadType, m_char.GetCurPos(), m_char.GetMainTexture(), m_char.GetScale(), Vector3.zero);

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
