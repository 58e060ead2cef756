// Stand-in for the NGUI UI plug-in: buttons, toggles, progress bars, sliders and input fields.
using System.Collections.Generic;
using UnityEngine;

public class UIButtonColor : UIWidgetContainer
{
	public enum State { Normal, Hover, Pressed, Disabled }

	// The object whose widget takes the state's colour; this one when not set.
	public GameObject tweenTarget;
	public Color pressed = new Color(0.72f, 0.72f, 0.72f, 1f);
	public Color disabledColor = Color.grey;
	bool mHasDefault;
	Color mDefaultColor = Color.white;

	public Color defaultColor
	{
		get
		{
			TakeDefaultColor();
			return mDefaultColor;
		}
		set
		{
			mDefaultColor = value;
			mHasDefault = true;
		}
	}

	UIWidget targetWidget
	{
		get { return (tweenTarget != null ? tweenTarget : gameObject).GetComponent<UIWidget>(); }
	}

	// The normal colour is the widget's own (read when first needed) until the code sets one.
	void TakeDefaultColor()
	{
		if (mHasDefault) return;
		UIWidget w = targetWidget;
		if (w != null) mDefaultColor = w.color;
		mHasDefault = true;
	}

	public void SetState(State state, bool instant)
	{
		TakeDefaultColor();
		UIWidget w = targetWidget;
		if (w == null) return;
		switch (state)
		{
			case State.Pressed: w.color = pressed; break;
			case State.Disabled: w.color = disabledColor; break;
			default: w.color = defaultColor; break;
		}
	}
}

// A click arrives as the "OnClick" message; an enabled button runs its onClick delegates.
public class UIButton : UIButtonColor
{
	public List<EventDelegate> onClick = new List<EventDelegate>();
	bool mIsEnabled = true;

	public bool isEnabled
	{
		get { return enabled && mIsEnabled; }
		set
		{
			mIsEnabled = value;
			SetState(value ? State.Normal : State.Disabled, true);
		}
	}

	protected virtual void OnClick()
	{
		if (isEnabled) EventDelegate.Execute(onClick);
	}
}

public class UIToggle : UIWidgetContainer
{
	public List<EventDelegate> onChange = new List<EventDelegate>();
	bool mValue;

	public bool value
	{
		get { return mValue; }
		set
		{
			if (mValue == value) return;
			mValue = value;
			EventDelegate.Execute(onChange);
		}
	}

	protected void OnClick()
	{
		if (enabled) value = !value;
	}
}

public class UIProgressBar : UIWidgetContainer
{
	public UIWidget foregroundWidget;
	public Transform thumb;
	public int numberOfSteps;
	public List<EventDelegate> onChange = new List<EventDelegate>();
	float mValue = 1f;

	// With numberOfSteps > 1 the value snaps to one of that many steps.
	public float value
	{
		get
		{
			if (numberOfSteps > 1) return Mathf.Round(mValue * (numberOfSteps - 1)) / (numberOfSteps - 1);
			return mValue;
		}
		set
		{
			float before = this.value;
			mValue = Mathf.Clamp01(value);
			if (before != this.value) EventDelegate.Execute(onChange);
		}
	}
}

public class UISlider : UIProgressBar
{
}

public class UIInput : MonoBehaviour
{
	string mValue = "";

	public string value
	{
		get { return mValue; }
		set { mValue = value ?? ""; }
	}
}
