using UnityEngine;

/// <summary>
/// Once enabled, waits delayTime, then shows its target and sends OnActionFinish to its object.
/// </summary>
public class Delay : MonoBehaviour
{
	public float delayTime;
	public GameObject target;

	void OnEnable()
	{
		SafeGameObject.SetActiveSafe(target, false);
		Invoke("Finish", delayTime);
	}

	void OnDisable()
	{
		CancelInvoke("Finish");
	}

	private void Finish()
	{
		SafeGameObject.SetActiveSafe(target, true);
		SendMessage("OnActionFinish", SendMessageOptions.DontRequireReceiver);
	}

	public void CancelDelay()
	{
		if (IsInvoking("Finish"))
		{
			CancelInvoke("Finish");
			Finish();
		}
	}
}
