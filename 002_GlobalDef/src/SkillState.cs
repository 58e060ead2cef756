/*
 * Uses a skill the character can currently use by entering the action state mapped to that skill,
 * then waits for that state's exit delegate. Template 440403 takes a longer path: the character
 * first moves to a random configured waypoint, then turns toward the first configured point, and
 * only then enters the skill state. OnUpdate drives those two steps. Bosses also show a range
 * warning, which BossWarningEnd hides from a registered timer or from OnEnd.
 */
using System;
using System.Collections.Generic;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;
using Debug = UnityEngine.Debug;

[TaskDescription("技能状态")]
[TaskCategory("AI")]
class SkillState : BaseState
{
    private enStat curStat;
    SkillItem curSkill;
    Vector3 roadWayPoint = Vector3.zero;
    Vector3 targetPoint = Vector3.zero;
    float moveTime = 1.0f;
    float movSpd = 1.0f;
    float minDis = 0.05f;
    float minAngle = 5f;
    Vector3 rotateTo = Vector3.zero;
    bool bMoveToWayPoint;
    bool bRotate;
    bool bWarning = false;

    public SkillState()
    {

    }

    public SkillState(string name) : base(name)
    {

    }

    public override void OnAwake()
    {
    }

    public override void OnStart()
    {
        // Reset first so OnEnd leaves delegates alone when this run never entered a skill state.
        curStat = enStat.STAT_NONE;
        if (!initData())
        {
            return;
        }
        if (m_char.IsDead())
        {
            bExitCurState = true;
            return;
        }

        retTaskStatus = TaskStatus.Success;
        curSkill = m_char.GetCanUseSkill();
        if (curSkill == null)
        {
            // Having no usable skill counts as Failure only in PVP; elsewhere the task ends with
            // Success.
            if (LevelData.IsPVPMode)
            {
                retTaskStatus = TaskStatus.Failure;
            }
            bExitCurState = true;
            return;
        }

        // transList[0] is the point to face. The waypoint is drawn from index 1 upward, because
        // the integer Random.Range excludes its upper bound.
        if (curSkill.templateID == 440403)
        {
            List<Transform> transList = LevelFlowCtrl.instance.GetConfigOtherPos();
            int randomIndex = UnityEngine.Random.Range(1, transList.Count);
            targetPoint = transList[0].position;
            roadWayPoint = transList[randomIndex].position;
            float dist = Vector3.Distance(m_transform.position, roadWayPoint);
            // movSpd = dist / moveTime, so a waypoint 3 units away with moveTime 1.0 gives a speed
            // of 3.
            movSpd = dist / moveTime;
            // The facing direction is flattened to the horizontal plane before normalising, so
            // Rotate2Target gets no tilt.
            rotateTo = targetPoint - roadWayPoint;
            rotateTo.y = 0;
            rotateTo = Vector3.Normalize(rotateTo);

            bMoveToWayPoint = true;
            bRotate = false;
            tempTime = 0.0f;
        }
        else
        {
            bMoveToWayPoint = false;
            bRotate = false;
            EnterSkillState();
        }
        if (bExitCurState)
        {
            return;
        }
    }

    void EnterSkillState()
    {
        int skill_id = curSkill.templateID;
        Dictionary<string, object> aData = new Dictionary<string, object>();
        aData.Add("skill_id", skill_id);
        Vector3 pos = m_char.touchPos;
        aData.Add("skill_touch_pos", pos);
        curStat = m_char.GetSkillStat(skill_id);
        // When no state maps to the skill, its priority is raised with AddPriority and the task
        // ends.
        if (curStat == enStat.STAT_NONE)
        {
            curSkill.AddPriority();
            bExitCurState = true;
            return;
        }
        m_char.SetActionStatDelegates(curStat, "exit", ExitDelegate);
        bExitCurState = !m_char.SetCurActionState(curStat, aData);
        // OnSkill runs only if the state was entered. For template 440402, skill 440403 also gets
        // SetCDMore(8).
        if (!bExitCurState)
        {
            SkillItem skill = m_char.GetSkillBySkillId(skill_id);
            skill.OnSkill();

            if (skill_id == 440402)
            {
                SkillItem sideSkill = m_char.GetSkillBySkillId(440403);
                if(skill != null && sideSkill != null)
                {
                    sideSkill.SetCDMore(8);
                }
            }
        }
        // The warning starts whether or not the state was entered.
        bWarning = false;
        BossWarningBegin();
    }
    
    public override void OnEnd()
    {
        if (curStat != enStat.STAT_NONE)
        {
            m_char.SetActionStatDelegates(curStat , "exit" , null);
        }
        BossWarningEnd();
    }
    

    public override TaskStatus OnUpdate()
    {
        if (bExitCurState)
        {
            return retTaskStatus;
        }
        if (bMoveToWayPoint)
        {
            Move2WayPoint();
        }
        if (bRotate)
        {
            Rotate2Target();
        }
        return TaskStatus.Running;
    }

    public bool UpdateDelegate()
    {
        return true;
    }

    public bool ExitDelegate()
    {
        bExitCurState = true;
        return true;
    }

    public bool WarningDelegate()
    {
        return true;
    }

    void Move2WayPoint()
    {
        float dist = Vector3.Distance(m_transform.position, roadWayPoint);
        // Within minDis (0.05) the move ends and rotation begins. The move vector is flattened and
        // normalised so height differences don't affect it.
        if (dist < minDis)
        {
            bMoveToWayPoint = false;
            bRotate = true;
            return;
        }
        Vector3 moveVect = roadWayPoint - m_transform.position;
        moveVect.y = 0;
        moveVect = Vector3.Normalize(moveVect);
        m_char.Move(moveVect, movSpd);
    }

    void Rotate2Target()
    {
        Quaternion desiredRotation = Quaternion.LookRotation(rotateTo);
        // A Lerp factor of deltaTime * 8 covers a share of the remaining turn each frame.
        m_char.SetCurRotation(Quaternion.Lerp(m_char.GetCurRotation(), desiredRotation, Time.deltaTime * 8));
        Vector3 curForw = m_char.myTransform.forward;
        float angle = Vector3.Angle(curForw, rotateTo);
        // Vector3.Angle is never negative, so this test amounts to angle < minAngle (5 degrees).
        // Once it holds, the skill state is entered.
        if (angle > -minAngle && angle < minAngle)
        {
            bRotate = false;
            EnterSkillState();
        }
    }

    void BossWarningBegin()
    {
        if (m_char.IsBoss())
        {
            bWarning = true;
            int range_type = curSkill.data.range_type;
            // Templates 440204 and 440604 show no warning. 440903 shows one without a timed end,
            // so it stays up until OnEnd.
            if (curSkill.templateID != 440204 && curSkill.templateID != 440604)
            {
                m_char.ShowWarning(range_type, curSkill.templateID);
                if (curSkill.templateID != 440903)
                {
                    m_char.RegistWarningEnd(BossWarningEnd, curSkill.data.boss_warningtime);
                }
            }

            //---添加义教
            if (range_type == 4 && MonoInstancePool.getInstance<GuideLocalData>().curGuideModule == 0 && MonoInstancePool.getInstance<GuideLocalData>().curGuideModuleStep == 8)
            {
                // During guide module 0, step 8, starting a boss skill with range_type 4 advances
                // the current guide event.
                GuideManager guideMgr = (GuideManager)UnityEngine.Object.FindObjectOfType(typeof(GuideManager));
                if (guideMgr != null)
                {
                    GuiModuleBase gui = guideMgr.getCurEvent();
                    if (gui != null)
                    {
                        gui.next();
                    }
                }
            }
        }
    }

    void BossWarningEnd()
    {
        // The bWarning guard makes a second call, for example the timer and then OnEnd, do
        // nothing.
        if (bWarning)
        {
            bWarning = false;
            m_char.HideWarning();
        }
    }
}
