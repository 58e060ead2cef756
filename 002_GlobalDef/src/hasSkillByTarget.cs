/*
 * PVP conditional: succeeds when the target reports it can release an attack skill, and fails
 * otherwise.
 */
using BehaviorDesigner.Runtime.Tasks;

[TaskCategory("PVP")]
[TaskDescription("敌人是否有主动攻击技能")]
//敌人是否有主动攻击技能
public class HasSkillByTarget : PVPBaseConditional
{
    public HasSkillByTarget()
    {
    }

    public override TaskStatus OnUpdate()
    {
        if (target.CanReleaseATKSkill())
        {
            return TaskStatus.Success;
        }
        return TaskStatus.Failure;
    }
}
