/*
 * Two AI behavior tree tasks. BomberPrepare puts an Enemy into its pre-explosion look in a single
 * step and then succeeds at once: health bar hidden, warning shown, invincible set and collider
 * off. CheckHasSkillCanUse succeeds on each tick where its character reports a usable skill, and
 * fails otherwise.
 */
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;

//搜索自爆兵目标
[TaskCategory("AI")]
[TaskDescription("搜索自爆兵目标")]
public class BomberPrepare : BaseState
{
    public BomberPrepare()
    {
    }

    public BomberPrepare(string name) : base(name)
    {
    }

    public override void OnAwake()
    {
        initData();
    }

    public override void OnStart()
    {
        // Only an Enemy gets these changes; any other Character is left as it is, and the task
        // still succeeds. SetOnDestroyDelay later hides the warning and clears invincible.
        Enemy enemy = m_char as Enemy;
        if (enemy != null)
        {
            enemy.HideHpBar();
            enemy.ShowBomberWarning();
            enemy.invincible = true;
            enemy.SetColliderEnabled(false);
        }
    }

    public override void OnEnd()
    {
    }

    public override TaskStatus OnUpdate()
    {
        return TaskStatus.Success;
    }
}

[TaskDescription("检测是否有可释放的技能")]
[TaskCategory("AI")]
public class CheckHasSkillCanUse : Conditional
{
    public Character m_char;
    protected Transform m_transform;

    public CheckHasSkillCanUse()
    {

    }
    public override void OnAwake()
    {

    }
    public override void OnStart()
    {
        // The Character and transform are looked up only when still null, so a Character assigned
        // in the inspector is kept.
        if (m_char == null)
        {
            m_char = GetComponent<Character>();
        }
        if (m_transform == null)
        {
            m_transform = transform;
        }
    }
    public override void OnEnd()
    {
    }
    public override TaskStatus OnUpdate()
    {
        SkillItem skillItem = m_char.GetCanUseSkill();
        if (skillItem != null)
        {
            return TaskStatus.Success;
        }
        return TaskStatus.Failure;
    }
}
