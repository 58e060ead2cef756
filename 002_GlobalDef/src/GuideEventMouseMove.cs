/*
 * Finishes a guide step when the player presses, drags and releases across at least maxDis pixels
 * of screen distance. After a long enough drag it either finishes the step or hides the tip, then
 * runs m_action or, if that is null, a built-in grab of the first enemy. The stop flag holds that
 * result until onEnter clears it again. A plain click also finishes the step. playSkill casts a
 * skill under pause and skilling checks, and during module 0 step 7 it advances the guide's
 * current event.
 */
using System;
using UnityEngine;
using ProtoBuf;

public class GuideEventMouseMove : GuideEventBase {

    public string funcName = "OnClick";
    public bool autoNext = true;
    public GuideManager manager;

    public Vector3 startPosition;
    public Vector3 endrPosition;
    public bool keydown;
    public float maxDis = 150f;

    public bool stop;
    public delegate void action();
    public action m_action;

    public override void onEnter() {
        stop = false;
    }
    public override void onUpdate() {
        base.onUpdate();
        if (stop) {
            return;
        }
        // A key-down frame records the start point, frames with a key held do nothing, and the
        // first frame with no key after a press measures the drag.
        if (Input.anyKeyDown) {
            startPosition = Input.mousePosition;
            keydown = true;
        } else if (Input.anyKey) {
        } else if(keydown){
            endrPosition = Input.mousePosition;
            // Setting z to 0 means only screen x and y count: start (100,200) and end (220,290)
            // give distance 150, which meets the default maxDis of 150.
            startPosition.z = 0;
            endrPosition.z = 0;
            float dis = Vector3.Distance(startPosition, endrPosition);

            if (dis >= maxDis) {
                stop = true;
                if (finish != null && autoNext) {
                    finish();
                } else {
                    manager.hideTip();
                }
                if (m_action != null) {
                    m_action();
                } else {
                    playDrag();
                }
            }
            // These are reset on every release, so a short drag ends without effect and the step
            // waits for the next press.
            keydown = false;
            startPosition = Vector3.zero;
            endrPosition = Vector3.zero;
        }
    }

    public override void onClick() {
        base.onClick();
        
        if (finish != null && autoNext) {
            finish();
        } else {
            manager.hideTip();
        }
    }

    private void playDrag() { //模拟角色拉取
        Vector3 p1 = LevelFlowCtrl.instance.curFlowContinue.enemies[0].transform.position;
        Vector3 p2 = ObjectManager.myPlayer.transform.position;
        Vector3 dir = Vector3.Normalize(p1 - p2);
        // y is zeroed after normalizing, so when the two positions differ in height the horizontal
        // push is shorter than 130.
        dir.y = 0;
        HeroSounds.Instance.SkillStart(ObjectManager.myPlayer);
        ObjectManager.myPlayer.m_animation.Play("grabstart");
        ObjectManager.myPlayer.AddRigidBodyForce(dir * 130f);
        ObjectManager.myPlayer.GrabStart = true;
        // SP is changed by the negated value of configured parameter 850048.
        ObjectManager.myPlayer.OnSp(-StaticGlobal_parameter.Instance().getInt(850048, "parameter"));
    }

    /// <summary>
    /// The cast is skipped while a skill is running or the game is paused. When OnSkill succeeds,
    /// the combo is reset, super mode is ended, and the gesture icon for type is shown.
    /// </summary>
    private void playSkill(int templateID,GlobalDef.GesturesType type) {

        if (ObjectManager.myPlayer.IsSkilling) {
            return;
        }

        if (GameCtrl.isPause) {
            return;
        }

        bool isPlaying = ObjectManager.myPlayer.OnSkill(templateID);
        if (isPlaying) {
            ComboCtrl.instance.Reset();
            ObjectManager.myPlayer.SuperMode = false;
            ObjectManager.myPlayer.UpdateAttackSpeed();
            ObjectManager.myPlayer.SuperModeEnd();

            UIBattleManager.instance.gestureIcon.show((int)type);
            if (MonoInstancePool.getInstance<GuideLocalData>().curGuideModule == 0 && MonoInstancePool.getInstance<GuideLocalData>().curGuideModuleStep == 7) {
                GuideManager guideManager = (GuideManager)GameObject.FindObjectOfType(typeof(GuideManager));
                if (guideManager != null) {
                    GuiModuleBase gmB = guideManager.getCurEvent();
                    if (gmB != null) {
                        gmB.next();
                    }
                }
            }
        }
    }
}
