/*
 * Gives the character ObjectManager.myPlayer as its target when it has none, keeps any existing
 * target, and succeeds on the first update.
 */
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;

//搜索自爆兵目标
[TaskCategory("AI")]
[TaskDescription("搜索自爆兵目标")]
public class GetBomberTarget : BaseState
{
    public GetBomberTarget()
    {
    }

    public GetBomberTarget(string name) : base(name)
    {
    }

    public override void OnAwake()
    {
        initData();
    }

    public override void OnStart()
    {
        if (m_char.target == null)
        {
            m_char.ChangeTarget(ObjectManager.myPlayer);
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
