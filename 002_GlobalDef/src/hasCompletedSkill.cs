/*
 * PVP conditional: succeeds when the character reports a skill ready to release, and fails when
 * GetCanReleaseSkill returns null.
 */
using BehaviorDesigner.Runtime.Tasks;

[TaskCategory("PVP")]
[TaskDescription("是否有可以释放的技能")]
public class HasCompletedSkill : PVPBaseConditional
{
    public HasCompletedSkill()
    {
    }
    public override TaskStatus OnUpdate()
    {
        SkillData _currentSelectedSkillData = character.GetCanReleaseSkill();
        if (_currentSelectedSkillData != null)
        {
            return TaskStatus.Success;
        }
        return TaskStatus.Failure;
    }
}
