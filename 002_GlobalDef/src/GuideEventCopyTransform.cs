/*
 * Lets a guide step highlight a UI element by cloning its Transform and placing the clone under
 * the guide manager, with the highlight effect moved to the clone's position and the clone's
 * collider turned off. A click on the step is forwarded to the original element, either through
 * its UIEventTrigger or by SendMessage with funcName. The step then finishes or hides the tip, and
 * the clone is destroyed.
 */
using UnityEngine;

public class GuideEventCopyTransform : GuideEventBase {
    public string funcName = "OnClick";
    public Transform trans;
    public bool autoNext = true;
    public GuideManager manager;
    private Transform temp;

    public bool noClick;

    public override void onEnter() {
        if (trans == null) {
            return;
        }
        // Reparenting after the clone exists keeps its world position, so temp.localPosition is
        // then measured in the manager's space when it is passed to setEffectFxPos.
        copyNewObj();
        //将克隆体挂到指引节点
        temp.parent = manager.transform;

        //设置特效位置
        manager.setEffectFxPos(temp.localPosition);

        noClick = false;
        setBoxcollider(temp, false);
    }

    public override void onUpdate() {
    }

    public override void onClick() {
        if (noClick) {
            return;
        }
        base.onClick();
        manager.effectFx.gameObject.SetActive(false);

        UIEventTrigger uiEventTri = trans.GetComponentInChildren<UIEventTrigger>();
        if (uiEventTri != null) {
            UIEventTrigger.current = null;
            uiEventTri.OnClick();
        } else {
            trans.SendMessage(funcName);
        }

        // finish is used only when it is set and autoNext is true; otherwise the step stays
        // current and only the tip is hidden.
        if (finish != null && autoNext) {
            finish();
        } else {
            manager.hideTip();
        }
        if (temp != null) {
            GameObject.Destroy(temp.gameObject);
        }
        temp = null;
    }

    public void copyNewObj() {
        // Any earlier clone is destroyed first, so repeated onEnter calls leave at most one clone.
        if (temp != null) {
            GameObject.Destroy(temp.gameObject);
        }
        temp = GameObject.Instantiate(trans, trans.localPosition, trans.localRotation) as Transform;
        temp.parent = trans.parent;
        temp.transform.localScale = Vector3.one;
        temp.transform.localPosition = trans.localPosition;
    }

    public void reset() {
        if (temp != null) {
            setBoxcollider(temp, true);
        }
        if (temp != null) {
            GameObject.Destroy(temp.gameObject);
        }
        temp = null;
    }

    private void setBoxcollider(Transform trans, bool state) {
        // The button colours are whitened only when a BoxCollider is found under the given
        // transform.
        BoxCollider coll = trans.GetComponentInChildren<BoxCollider>();
        if (coll != null) {
            coll.enabled = state;

            UIButton uiBTn = trans.GetComponentInChildren<UIButton>();
            if (uiBTn != null) {
                uiBTn.defaultColor = Color.white;
                uiBTn.disabledColor = Color.white;
            }
        }
    }
}
