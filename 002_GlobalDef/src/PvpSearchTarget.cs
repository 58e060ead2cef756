/*
 * Picks an attack target for a character in player-versus-player play, and keeps its current
 * target while that target can still be attacked. OnStart makes the choice and stores it in
 * target. OnUpdate then commits it to the character and turns the character toward it, or idles
 * and returns Failure when nothing was found.
 */
using System;
using System.Collections.Generic;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;
using Exception = System.Exception;
using Debug = UnityEngine.Debug;

[TaskDescription("搜索目标，如果存在多个目标那么就找距离最近的那一个")]
[TaskCategory("AI")]
public class PvpSearchTarget : BaseState
{
    int type;
    Character target;
    public List<string> targetTagList = new List<string>();
    public float search_radius = 1.5f;

    public PvpSearchTarget(string name) : base(name)
    {
    }

    public PvpSearchTarget()
    {
    }

    public override void OnStart()
    {
        initData();

        target = null;

        // A new pick happens only when there is no target or the target can no longer be attacked,
        // and the old target is cleared first.
        if (m_char.target == null || !m_char.target.CanBeAtk())
        {
            m_char.ChangeTarget(null);
            Character _target = null;
            // Players and enemy players aim at the opposing player, and attendants of either side
            // aim at ObjectManager.myPlayer. No other kind of character gets a pick here.
            if (m_char.IsPlayer() || m_char.IsEnemyPlayer())
            {
                _target = GetPlayer();
                if (_target == null || !_target.CanBeAtk())
                {
                    _target = null;
                }
            }
            else if (m_char.IsEnmeyAttendant() || m_char.IsAttendant())
            {
                MyPlayer mp = ObjectManager.myPlayer;
                if (mp && mp.CanBeAtk())
                {
                    _target = mp;
                }
            }
            if (_target != null)
            {
                target = _target;
            }
        }

        // Falls back to the current target, which covers the case where it was still attackable
        // and the pick was skipped.
        if (target == null && m_char.target != null)
        {
            target = m_char.target;
        }
    }

    public override TaskStatus OnUpdate()
    {
        if (target != null)
        {
            m_char.ChangeTarget(target, false);
            setDir(1);
            return TaskStatus.Success;
        }
        else
        {
            m_char.SetCurActionState(enStat.STAT_ACTION_IDLE);
            return TaskStatus.Failure;
        }
    }

    /// <summary>
    /// A player gets ObjectManager.enemyPlayer, an enemy player gets ObjectManager.myPlayer, and
    /// anyone else gets null.
    /// </summary>
    Character GetPlayer()
    {
        if (m_char.IsPlayer())
        {
            return ObjectManager.enemyPlayer;
        }
        else if (m_char.IsEnemyPlayer())
        {
            return ObjectManager.myPlayer;
        }
        return null;
    }
}
