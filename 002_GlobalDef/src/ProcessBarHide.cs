using UnityEngine;

public class ProcessBarHide : MonoBehaviour {

	private UISlider bar;

	// Use this for initialization
	void Start () {
		// Includes this object itself; if no slider is found, Update does nothing.
		bar = GetComponentInChildren<UISlider> ();
	}
	
	// Update is called once per frame
	void Update () {
		if (bar != null)
		{
			// A bar at 1% or less hides its foreground entirely. This check runs every frame.
			if (bar.value <= 0.01)
			{
				SafeGameObject.SetActiveSafe (bar.foregroundWidget.gameObject, false);
			}
			else
			{
				SafeGameObject.SetActiveSafe (bar.foregroundWidget.gameObject, true);
			}
		}
	}
}
