/*
 * Base guide step with empty enter, update and exit hooks; onClick fires the eventOnClick callback
 * once, then clears it so repeat clicks do nothing.
 */
using UnityEngine;

public class GuideEventBase
{
	public delegate void Finished();
	public delegate void OnClickEvent();

	public Finished finish;
	public OnClickEvent eventOnClick = null;

	public virtual void onEnter()
	{
			
	}
	public virtual void onUpdate()
	{
			
	}

	public virtual void onClick()
	{
		if (eventOnClick != null)
		{
			eventOnClick();
			eventOnClick = null;
		}
	}

	public virtual void onExit()
	{
			
	}
}
