using System.Collections.Generic;

/// <summary>
/// One guide module: its events run one after another; next() moves on, and after the last one
/// the module is marked finished in GuideLocalData.
/// </summary>
public class GuiModuleBase
{
	public int moduleId;
	public List<GuideEventBase> events = new List<GuideEventBase>();
	public int step = -1;

	public GuideEventBase curEvent
	{
		get { return step >= 0 && step < events.Count ? events[step] : null; }
	}

	public bool isFinished
	{
		get { return step >= events.Count; }
	}

	public void next()
	{
		if (curEvent != null)
		{
			curEvent.onExit();
		}
		step++;
		GuideLocalData data = MonoInstancePool.getInstance<GuideLocalData>();
		data.curGuideModule = moduleId;
		data.curGuideModuleStep = step;
		if (curEvent != null)
		{
			curEvent.onEnter();
		}
		else
		{
			save();
		}
	}

	public void save()
	{
		MonoInstancePool.getInstance<GuideLocalData>().setFinish(moduleId);
	}

	public virtual void update()
	{
		if (curEvent != null)
		{
			curEvent.onUpdate();
		}
	}
}
