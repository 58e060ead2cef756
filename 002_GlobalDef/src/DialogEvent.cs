/*
 * Keeps one scene-wide list of dialog-finished callbacks on a component that is found or created
 * on first use. Callers add handlers through LoginFinished, and DialogManager fires them through
 * Finished when a sequence ends.
 */
using UnityEngine;

public class DialogEvent : MonoBehaviour {
	public delegate void DelFinished();
	static DialogEvent mInstance;
	private DelFinished eventFinished;

	static DialogEvent instance
	{
		get{
			if(mInstance==null)
			{
				mInstance = FindObjectOfType(typeof(DialogEvent)) as DialogEvent;
			}
			if(mInstance == null)
			{
				GameObject newSelfObj = new GameObject("DialogEvent");
				mInstance = newSelfObj.AddComponent<DialogEvent>();
			}
			return mInstance;
		}
	}

	public static void LoginFinished(DelFinished method)
	{
		if(instance)
		{
			// Handlers are added but never removed here, so each one runs again on every later
			// Finished call.
			instance.eventFinished += method;
		}
	}

	public static void Finished()
	{
		if(instance && instance.eventFinished != null)
		{	
			instance.eventFinished();
		}
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
