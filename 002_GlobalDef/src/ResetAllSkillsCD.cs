/*
 * One-shot task: resets the cooldown of every skill on the character when it starts, then reports
 * Success on update.
 */
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;

//重置技能cd
[TaskCategory("AI")]
[TaskDescription("重置技能cd")]
public class ResetAllSkillsCD : BaseState
{
    public ResetAllSkillsCD()
    {
    }

    public ResetAllSkillsCD(string name) : base(name)
    {
    }

    public override void OnAwake()
    {
        initData();
    }

    public override void OnStart()
    {
        // If initData reports failure, nothing is reset and OnUpdate returns whatever
        // retTaskStatus already holds.
        if (!initData())
        {
            return;
        }
        m_char.ResetAllSkillsCD();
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
