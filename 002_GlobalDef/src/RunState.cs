/*
 * Runs a character toward its target in STAT_ACTION_MOVE with the run animation. For monsters it
 * also shows an enemy sign when they stay off screen too long. OnStart registers UpdateDelegate
 * and ExitDelegate on the move state, so the character's state machine drives the movement.
 * OnUpdate only ticks the hint and returns Success once bExitCurState is set, and OnEnd
 * unregisters both delegates and hides any sign.
 */
using System;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;
using Exception = System.Exception;
using Debug = UnityEngine.Debug;

[TaskDescription("移动状态")]
[TaskCategory("AI")]
class RunState : BaseState
{
    /// <summary>
    /// Updates between camera-visibility checks. The check fires once the counter passes this
    /// value, so with 30 it runs every 31st update.
    /// </summary>
    const int HINT_TICK_MAX = 30;
    
    /// <summary>
    /// Off-screen seconds before the sign appears, used while the monster has not yet been inside
    /// the camera view.
    /// </summary>
    public float needHintTime1 = 2.0f;
    /// <summary>
    /// Delay used instead once the monster has been seen in the camera at least once.
    /// </summary>
    public float needHintTime2 = 2.0f;
    
    float walkDis = 0f;
    float atkDis = 0f;

    float tmpHintTime = 0.0f;
    int hintTick = 0;
    float needHintTime = 0.0f;
    bool bNeedHint = false;
    private bool m_bShowHint = false;
    private bool m_bInCamera = false;
    private bool m_bHasInCamera = false;
    private Camera m_mainCamera = null;

    public RunState()
    {
        
    }
    
    public RunState(string name) : base(name)
    {

    }

    public override void OnAwake()
    {
    }

    public override void OnStart()
    {
        if (!initData())
        {
            return;
        }
        if (!CheckHasTarget())
        {
            bExitCurState = true;
            return;
        }
        if (m_char.IsDead())
        {
            bExitCurState = true;
            return;
        }
        m_char.SetActionStatDelegates(enStat.STAT_ACTION_MOVE, "update", UpdateDelegate);
        m_char.SetActionStatDelegates(enStat.STAT_ACTION_MOVE , "exit" , ExitDelegate);
        // SetCurActionState returns false when the move state can't be entered. The task then ends
        // before the animation plays or any distance is read.
        bExitCurState = !m_char.SetCurActionState(enStat.STAT_ACTION_MOVE);
        if (bExitCurState)
        {
            return;
        }
        
        PlayAnimation("run");
        InitHint();
        
        walkDis = m_char.GetWalkDis();
        atkDis = m_char.GetAtkDis();
        // In PVP the attack distance is shortened by 0.1, so 2.0 becomes 1.9.
        if (LevelData.IsPVPMode)
        {
            atkDis -= 0.1f;
        }
    }

    public override void OnEnd()
    {
        m_char.SetActionStatDelegates(enStat.STAT_ACTION_MOVE, "update", null);
        m_char.SetActionStatDelegates(enStat.STAT_ACTION_MOVE , "exit" , null);
        EndHint();
    }

    public override TaskStatus OnUpdate()
    {
        if (bExitCurState)
        {
            return TaskStatus.Success;
        }

        UpdateHint();
        
        return TaskStatus.Running;
    }

    public bool UpdateDelegate()
    {
        if (!CheckHasTarget())
        {
            m_char.SetCurActionState(enStat.STAT_ACTION_IDLE);
            return true;
        }
        setDir(1);

        float dis = GetDistance();
        // In PVP the character moves on every update and stops only within 0.2 of the target,
        // where it also sets the touch position. walkDis and atkDis play no part in this branch.
        if (LevelData.IsPVPMode)
        {
            float moveSpeed = m_char.GetMoveSpeed();

            m_char.Move(m_char.GetCurDir(), moveSpeed);

            if (dis < 0.2f)
            {
                m_char.SetTargetTouchPos();
                bExitCurState = true;
            }
        }
        else
        {
            // The attack range is tested before walkDis. With atkDis 1.5 and walkDis 5, a distance
            // of 1 sets the touch position and ends, 3 ends without it, and 7 keeps running.
            if (dis < atkDis)
            {
                m_char.SetTargetTouchPos();
                bExitCurState = true;
                return true;
            }

            if (dis < walkDis)
            {
                bExitCurState = true;
                return true;
            }

            float moveSpeed = m_char.GetMoveSpeed();

            m_char.Move(m_char.GetCurDir(), moveSpeed);
        }

        return true;
    }
    
    public bool ExitDelegate()
    {
        bExitCurState = true;
        return true;
    }

    void InitHint()
    {
        // Only monsters get the hint. Every start resets the timer and counters and takes a first
        // camera reading at once.
        bNeedHint = m_char.IsMonster();
        if (bNeedHint)
        {
            tmpHintTime = 0;
            hintTick = 0;
            needHintTime = needHintTime1;
            m_bShowHint = false;
            m_bHasInCamera = false;
            m_mainCamera = ObjectManager.mainCamera;
            m_bInCamera = checkUnitInCamera();
        }
    }

    void UpdateHint()
    {
        if (bNeedHint)
        {
            hintTick++;
            if (hintTick > HINT_TICK_MAX)
            {
                hintTick = 0;
                bool checkIn = checkUnitInCamera();
                // Only a change in visibility is acted on: coming back into view hides a sign that
                // is already shown.
                if (m_bInCamera != checkIn)
                {
                    m_bInCamera = checkIn;
                    if (checkIn && m_bShowHint)
                    {
                        EndHint();
                    }
                }
            }
            
            // Off-screen time accumulates only while the monster is out of view and no sign is up.
            // Coming back into view does not clear it, so separate off-screen spells add up until
            // a sign is shown.
            if (!m_bInCamera && !m_bShowHint)
            {
                tmpHintTime += Time.deltaTime;
                if (tmpHintTime > needHintTime)
                {
                    m_bShowHint = true;
                    if (UISignCtrl.instance)
                    {
                        UISignCtrl.instance.ShowEnemySign(m_transform);
                    }
                }
            }
        }
    }

    private bool checkUnitInCamera()
    {
        bool isIn = false;
        if (m_mainCamera != null)
        {
            // Viewport x and y run from 0 to 1 across the screen. A perspective camera also needs
            // z above 0, which rejects points behind it, while an orthographic camera skips that
            // test.
            var screenPos = m_mainCamera.WorldToViewportPoint(m_transform.position);
            isIn = ((m_mainCamera.isOrthoGraphic || (screenPos.z > 0f))
                    && (screenPos.x > 0f && screenPos.x < 1f && screenPos.y > 0f && screenPos.y < 1f));
        }
        // A single sighting switches the delay to needHintTime2 for the rest of the run.
        if (isIn)
        {
            needHintTime = needHintTime2;
            m_bHasInCamera = isIn;
        }
        return isIn;
    }

    void EndHint()
    {
        // Nothing happens unless a sign is currently shown, so calling it from OnEnd with no sign
        // up has no effect.
        if (m_bShowHint)
        {
            tmpHintTime = 0;
            m_bShowHint = false;
            if (UISignCtrl.instance)
            {
                UISignCtrl.instance.HideEnemySign(m_transform);
            }
        }
    }
}
