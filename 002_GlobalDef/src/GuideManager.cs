/*
 * Drives one guide module at a time from Update: startModule enters its first event, and each
 * frame after that calls the module's update until it reports finished. When that happens the
 * module is dropped and the tip and the effect are hidden.
 */
using UnityEngine;

/// <summary>
/// Runs the current guide module and shows its tip and the effect marking the thing to press.
/// </summary>
public class GuideManager : MonoBehaviour
{
	public enum GuideModuleType
	{
		GuideAdviser1 = 9,
		GuideNumAchieve1 = 10,
		GuideNumAchieve2 = 12,
	}

	public static GuideManager _instance;

	public GameObject effectFx;
	public GameObject tipObj;
	public GuiModuleBase curModule;

	void Awake()
	{
		_instance = this;
	}

	void OnDestroy()
	{
		if (_instance == this)
		{
			_instance = null;
		}
	}

	void Update()
	{
		if (curModule == null)
		{
			return;
		}
		if (curModule.isFinished)
		{
			curModule = null;
			hideTip();
			return;
		}
		curModule.update();
	}

	public void startModule(GuiModuleBase module)
	{
		curModule = module;
		// Resetting the step to -1 lets next() enter event 0, even for a module that has run
		// before.
		module.step = -1;
		module.next();
		SafeGameObject.SetActiveSafe(tipObj, true);
	}

	public GuiModuleBase getCurEvent()
	{
		return curModule;
	}

	public bool showTip()
	{
		return tipObj != null && tipObj.activeSelf;
	}

	public void hideTip()
	{
		SafeGameObject.SetActiveSafe(tipObj, false);
		SafeGameObject.SetActiveSafe(effectFx, false);
	}

	public void setEffectFxPos(Vector3 localPos)
	{
		if (effectFx != null)
		{
			// Moves the effect before showing it, so it never appears for a frame at its old spot.
			effectFx.transform.localPosition = localPos;
			SafeGameObject.SetActiveSafe(effectFx, true);
		}
	}
}
