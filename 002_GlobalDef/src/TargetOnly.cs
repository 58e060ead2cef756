/*
 * Commits one fixed target instead of searching. OnStart stores it, and each OnUpdate hands it to
 * the character.
 */
using System;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;
using Exception = System.Exception;
using Debug = UnityEngine.Debug;

[TaskCategory("AI")]
[TaskDescription("目标唯一")]
public class TargetOnly : BaseState
{
    Character target;
    public string targetTag = "Player";

    public TargetOnly(string name) : base(name)
    {
    }

    public TargetOnly()
    {
    }

    public override void OnAwake()
    {
    }

    /// <summary>
    /// Always targets ObjectManager.myPlayer whatever targetTag holds. It fails only when there is no
    /// player.
    /// </summary>
    public override void OnStart()
    {
        initData();

        target = ObjectManager.myPlayer;
    }

    public override void OnEnd()
    {
    }

    public override TaskStatus OnUpdate()
    {
        if (target != null)
        {
            // On success the character gets the target, its touch position and its facing, in that
            // order.
            m_char.ChangeTarget(target, false);
            m_char.SetTargetTouchPos();
            setDir(1);
            return TaskStatus.Success;
        }
        return TaskStatus.Failure;
    }
}
