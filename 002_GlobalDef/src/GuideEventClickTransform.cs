/*
 * Runs a guide step that spotlights one target transform. onEnter moves the target under the
 * manager's transform, puts the manager's effect at its position and turns off its box collider.
 * onClick undoes that: it restores the parent and collider, and forwards the click to a
 * UIEventTrigger in the children, or else sends funcName as a message. It then calls finish when
 * autoNext is set, or just hides the tip. reset does the same restoration without firing the
 * click.
 */
using UnityEngine;

public class GuideEventClickTransform : GuideEventBase
{
	public GuideManager manager;
	public Transform trans;
	public string funcName = "OnClick";
	public bool autoNext = true;
    public bool noClick;
    Transform oldParent;
    Transform temp;

	public GuideEventClickTransform()
	{

	}

	public override void onEnter()
	{
        if (trans == null)
        {
            return;
        }
		// oldParent is only captured here, so reset and onClick can restore the parent only after
		// onEnter has run.
		oldParent = trans.parent;
		trans.parent = manager.transform;
		// The position is read after reparenting, so it is in the manager's local space.
		manager.setEffectFxPos(trans.localPosition);

        noClick = false;
        setBoxcollider(trans, false);
        trans.gameObject.SetActive(false);
        // Toggling off then on re-runs the object's disable and enable callbacks; the object ends
        // up active.
        trans.gameObject.SetActive(true);
	}

	public override void onUpdate()
	{
	}

	public override void onClick()
	{
        // The noClick flag suppresses the whole click, including the base one-shot callback.
        if (noClick)
            return;
		base.onClick();

        manager.effectFx.gameObject.SetActive(false);
		trans.parent = oldParent;
		setBoxcollider(trans, true);
        UIEventTrigger trigger = trans.GetComponentInChildren<UIEventTrigger>();

        if (trigger != null)
        {
            UIEventTrigger.current = null;

            trigger.OnClick();
        }
        else
        {
            trans.SendMessage(funcName);
        }
		// When autoNext is false, or no finish delegate is set, the guide does not advance; only
		// the tip is hidden.
		if (finish != null && autoNext)
		{
			finish();
		}
		else
		{
			manager.hideTip();
		}
        if (temp != null)
        {
            GameObject.Destroy(temp.gameObject);
        }
        temp = null;
        // Both branches toggle twice so the enable and disable callbacks run while the object
        // keeps its current active state.
        if (trans.gameObject.activeSelf)
        {
            trans.gameObject.SetActive(false);
            trans.gameObject.SetActive(true);
        }
        else
        {
            trans.gameObject.SetActive(true);
            trans.gameObject.SetActive(false);
        }
	}

    public void copyNewObj()
    {
    }

    public void reset()
    {
        if (trans == null)
            return;
        // oldParent stays null if onEnter never ran or the target had no parent; the parent is
        // then left unchanged.
        if (trans != null && oldParent != null)
            trans.parent = oldParent;
        setBoxcollider(trans, true);
        if (temp != null)
        {
            GameObject.Destroy(temp.gameObject);
        }
        temp = null;
        if (trans.gameObject.activeSelf)
        {
            trans.gameObject.SetActive(false);
            trans.gameObject.SetActive(true);
        }
        else
        {
            trans.gameObject.SetActive(true);
            trans.gameObject.SetActive(false);
        }
    }

	/// <summary>
	/// The UIButton colours are only set to white when a BoxCollider was found; without one,
	/// nothing changes.
	/// </summary>
	private void setBoxcollider(Transform trans, bool state)
	{
		BoxCollider bx = trans.GetComponentInChildren<BoxCollider>();
		if (bx != null)
		{
			bx.enabled = state;

            UIButton btn = trans.GetComponentInChildren<UIButton>();
            if (btn != null)
            {
                btn.defaultColor = Color.white;
                btn.disabledColor = Color.white;
            }
		}
	}

}
