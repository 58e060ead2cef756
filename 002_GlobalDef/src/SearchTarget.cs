/*
 * Chooses an attack target for a character based on which side it is on, and keeps its current
 * target while that target can still be attacked. OnStart first may redirect the character to the
 * player's general. It then picks a fresh target only if needed, leaving the result in target.
 * OnUpdate commits that choice and faces it, or idles and returns Failure when nothing was found.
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
public class SearchTarget : BaseState
{
    int type;
    Character target;
    public string targetTag = "Player";
    public List<string> targetTagList = new List<string>();
    public float search_radius = 1.5f;

    public SearchTarget(string name) : base(name)
    {
    }

    public SearchTarget()
    {
    }

    public override void OnAwake()
    {
    }

    public override void OnStart()
    {
        initData();

        // A non-boss whose target is not an attendant switches to ObjectManager.myGeneral once
        // GetGeneralDamagePercent exceeds 0.5, but only if that general can be attacked.
        if (!m_char.IsBoss() && m_char.target && !m_char.target.IsAttendant() && ObjectManager.myGeneral && ObjectManager.myGeneral.CanBeAtk()
            && m_char.GetGeneralDamagePercent() > 0.5f)
        {
            m_char.ChangeTarget(ObjectManager.myGeneral, false);
        }

        // Cleared on every start, so a pick from an earlier run never carries over.
        target = null;

        // Picks anew only when there is no attackable target. Monsters and bosses try the nearest
        // living player building first, then ObjectManager.myConvoy, then ObjectManager.myPlayer, but only when
        // targetTag is "Player".
        if (m_char.target == null || !m_char.target.CanBeAtk())
        {
            m_char.ChangeTarget(null);
            Character _target = null;
            if (m_char.IsMonster() || m_char.IsBoss())
            {
                List<EnemyDoor> buildLst = BuildCtrl.instance.GetPlayerBuild();
                _target = GetBuildTarget(buildLst);
                if (_target == null)
                {
                    _target = ObjectManager.myConvoy;
                }
                if (_target == null && targetTag == "Player")
                {
                    _target = ObjectManager.myPlayer;
                }
            }
            else if (m_char.IsAttendant() || m_char.IsPlayer())
            {
                // Attendants and the player use GetTarget. It prefers an attackable enemy within
                // search_radius and tries enemy buildings only when none is found.
                _target = GetTarget();
            }
            else if (m_char.IsEnemyPlayer() || m_char.IsEnmeyAttendant())
            {
                // Enemy-side units take ObjectManager.myPlayer only while it exists and can be
                // attacked.
                MyPlayer playerMe = ObjectManager.myPlayer;
                if (playerMe && playerMe.CanBeAtk())
                {
                    _target = playerMe;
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

    Character GetBuildTarget(List<EnemyDoor> buildLst)
    {
        // 99999 serves as the starting minimum. There is no range limit here, null and dead
        // buildings are skipped, and on a tie the earlier building wins because the comparison is
        // strict.
        float minDist = 99999;
        float dist = 0;
        Character buildTarget = null;
        
        Vector3 selfPos = m_char.GetCurPos();
        for(int i = 0; i< buildLst.Count; i++)
        {
            EnemyDoor build = buildLst[i];
            if (build != null && !build.IsDead())
            {
                dist = Vector3.Distance(selfPos, build.GetCurPos());
                if (dist < minDist)
                {
                    minDist = dist;
                    buildTarget = build;
                }
            }
        }

        return buildTarget;
    }
    
    public override void OnEnd()
    {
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
    /// Searches around ObjectManager.myPlayer's position, not this character's own.
    /// </summary>
    Character GetTarget()
    {
        Character _target = null;
        Vector3 curPos = ObjectManager.myPlayer.GetCurPos();
        
        _target = GetEnemy(curPos);
        if (_target == null)
        {
            _target = GetEnemyBuild(curPos);
        }
        return _target;
    }

    Character GetEnemy(Vector3 centerPos)
    {
        List<Enemy> list = EnemyCtrl.instance.GetExistingEnemies();
        return GetNearest(centerPos, list);
    }

    Character GetEnemyBuild(Vector3 centerPos)
    {
        List<EnemyDoor> list = BuildCtrl.instance.GetEnemyBuild();
        // Each EnemyDoor is cast to Enemy into a temporary list so GetNearest can be reused for
        // buildings.
        List<Enemy> list1 = new List<Enemy>();
        for(int i = 0; i < list.Count; i++)
        {
            list1.Add((Enemy)list[i]);
        }
        Character _target = GetNearest(centerPos, list1);
        list1.Clear();
        list1 = null;
        return _target;
    }
    
    Character GetNearest(Vector3 centerPos, List<Enemy> list)
    {
        Character _target = null;
        int maxCount = list.Count;
        float minDist = 99999;
        
        for (int i = 0; i < maxCount; i++)
        {
            Enemy _enemy = list[i];
            // Enemies that can't be attacked are skipped before any distance is measured.
            if (!_enemy.CanBeAtk())
            {
                continue;
            }
            float dist = Vector3.Distance(centerPos, _enemy.GetCurPos());
            // Only enemies closer to centerPos than search_radius (1.5 by default) count.
            if (dist < search_radius)
            {
                // A boss inside the radius ends the search at once, even if a closer enemy was
                // already found. For example, with enemy A at 0.5 and a boss at 1.2 the boss is
                // chosen, but a boss at 2.0 is ignored and A wins.
                if (_enemy.IsBoss())
                {
                    _target = _enemy;
                    break;
                }
                if (dist < minDist)
                {
                    minDist = dist;
                    _target = _enemy;
                }
            }
        }

        return _target;
    }
}
