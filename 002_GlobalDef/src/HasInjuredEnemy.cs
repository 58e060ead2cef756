/*
 * Conditional that succeeds when at least one existing enemy reports being injured. The scan runs
 * once in OnStart, and OnUpdate only returns the stored result. An enemy injured after the task
 * starts is therefore not seen until the task restarts.
 */
using System.Collections.Generic;
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;

using BehaviorDesigner.Runtime;

[TaskDescription("是否有受伤的敌人")]
[TaskCategory("AI")]
public class HasInjuredEnemy : NormalBaseConditional
{
    public HasInjuredEnemy()
    {
    }
    public HasInjuredEnemy(string name) : base()
    {

    }
    public override void OnAwake()
    {
        initData();
    }
    public override void OnStart()
    {
        // Failure is the default, which also covers an empty enemy list. The loop stops at the
        // first injured enemy.
        retTaskStatus = TaskStatus.Failure;
        List<Enemy> enemys = EnemyCtrl.instance.GetExistingEnemies();
        int count = enemys.Count;
        if (count > 0)
        {
            for (int i = 0; i < count; ++i)
            {
                Enemy enemy = enemys[i];
                if (enemy.IsInjured())
                {
                    retTaskStatus = TaskStatus.Success;
                    return;
                }
            }
        }
    }
    public override void OnEnd()
    {
    }
    public override TaskStatus OnUpdate()
    {
        return retTaskStatus;
    }
}
