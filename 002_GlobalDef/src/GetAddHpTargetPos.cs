/*
 * Picks a point to move toward for healing. It is a weighted centre of the injured enemies,
 * written to the character's aiAddHpTargetPos on every update. Move2TargetPos steers toward that
 * point, and CheckTargetInDis tests arrival at it. The centre is built in two passes, so enemies
 * far from the main group stop pulling the point away from it.
 */
using System.Collections.Generic;
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;

using BehaviorDesigner.Runtime;

//查找加血目标点
[TaskDescription("查找加血目标点")]
[TaskCategory("AI")]
public class GetAddHpTargetPos : BaseState
{
    public SharedFloat areaRadius;
    public SharedVector3 targetPos;
    [SerializeField]
    private Vector3 midPos = Vector3.zero;
    public GetAddHpTargetPos()
    {
    }
    public GetAddHpTargetPos(string name) : base(name)
    {

    }
    public override void OnAwake()
    {
        initData();
    }
    public override void OnStart()
    {
    }
    public override void OnEnd()
    {
    }
    public override TaskStatus OnUpdate()
    {
        Vector3 pos = GetMidPos();
        m_char.aiAddHpTargetPos = pos;
        return retTaskStatus;
    }

    /// <summary>
    /// First pass: the centre of all injured enemies, each weighted by the share of health it has
    /// lost, 1 - GetHpPercent(). When no enemy is injured, the result stays Vector3.zero.
    /// </summary>
    private Vector3 GetAllInjuredEnemiesMidPos()
    {
        Vector3 midPos = Vector3.zero;
        List<Enemy> enemys = EnemyCtrl.instance.GetExistingEnemies();
        int count = enemys.Count;
        if (count > 0)
        {
            float totalWeight = 0;
            for (int i = 0; i < count; ++i)
            {
                Enemy enemy = enemys[i];
                if (enemy.IsInjured())
                {
                    float weight = 1.0f - enemy.GetHpPercent();
                    midPos += enemy.GetCurPos() * weight;
                    totalWeight += weight;
                }
            }
            if (totalWeight > 0)
            {
                midPos /= totalWeight;
            }
        }
        return midPos;
    }

    /// <summary>
    /// Second pass: keeps only the injured enemies within twice areaRadius of the first centre,
    /// then weights them again. If none qualify, it falls back to the first centre. Example: A at
    /// x=0 with half health (weight 0.5) and B at x=10 with 75% health (weight 0.25) give a first
    /// centre of x≈3.33. With areaRadius 3 the range is 6, so A (3.33 away) stays and B (6.67 away)
    /// drops, and the result is x=0.
    /// </summary>
    private Vector3 GetMidPos()
    {
        midPos = Vector3.zero;
        List<Enemy> enemys = EnemyCtrl.instance.GetExistingEnemies();
        int count = enemys.Count;

        Vector3 allPos = GetAllInjuredEnemiesMidPos();
        float range = areaRadius.Value * 2;
        float totalWeight = 0;
        for (int i = 0; i < count; ++i)
        {
            Enemy enemy = enemys[i];
            if (enemy.IsInjured())
            {
                Vector3 pos = enemy.GetCurPos();
                float dis = Vector3.Distance(allPos, pos);
                if (dis < range)
                {
                    float weight = 1.0f - enemy.GetHpPercent();
                    totalWeight += weight;
                    midPos += pos * weight;
                }
            }
        }
        if (totalWeight > 0)
        {
            midPos /= totalWeight;
        }
        else
        {
            midPos = allPos;
        }
        retTaskStatus = TaskStatus.Success;
        return midPos;
    }
}
