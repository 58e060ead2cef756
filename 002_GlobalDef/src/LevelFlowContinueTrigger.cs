/*
 * Forwards trigger contact to a LevelFlowContinue target, but only while LevelFlowCtrl reports it
 * is waiting, and records whether a collider is currently inside.
 */
using UnityEngine;


public class LevelFlowContinueTrigger : MonoBehaviour
{
	public LevelFlowContinue target;

	public bool isInTrigger
	{
		get;
		private set;
	}

	bool isInit
	{
		get
		{
			if (LevelFlowCtrl.instance) {
				return LevelFlowCtrl.instance.IsWaitForExteral ();
			} else {
				return false;
			}
		}
	}
		
	void OnTriggerEnter(Collider other)
	{
		isInTrigger = true;
		if (target && isInit){
			target.TriggerEnter ();
		}
	}

	void OnTriggerStay(Collider other)
	{
		isInTrigger = true;
		// Stay repeats the call every physics step, so a collider already inside when the wait
		// begins still reaches the target.
		if (target && isInit){
			target.TriggerEnter ();
		}
	}

	void OnTriggerExit(Collider other)
	{
		isInTrigger = false;
	}
}
