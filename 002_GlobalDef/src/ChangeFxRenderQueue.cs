using UnityEngine;

// Sets the render queue of every material under this object, again on each enable when asked.
public class ChangeFxRenderQueue : MonoBehaviour
{
	public int Val = 3000;
	public bool bOnEnableUpdate = false;

	void OnEnable()
	{
		if (bOnEnableUpdate)
			setRenderQueue(Val);
	}

	public void setRenderQueue(int iValue)
	{
		Val = iValue;
		foreach (Renderer ren in GetComponentsInChildren<Renderer>(true))
		{
			foreach (Material mat in ren.materials)
			{
				if (mat != null)
					mat.renderQueue = iValue;
			}
		}
	}
}
