/*
 * One-shot task: marks the character invincible when it starts and then succeeds. SetOnDead and
 * SetOnDestroyDelay clear the flag again.
 */
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;

//无敌
[TaskCategory("AI")]
[TaskDescription("设置无敌")]
public class SetInvincible : BaseState
{
    public SetInvincible()
    {
    }

    public SetInvincible(string name) : base(name)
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
        m_char.invincible = true;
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
