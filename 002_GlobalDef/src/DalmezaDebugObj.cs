using UnityEngine;

public class DalmezaDebugObj : MonoBehaviour {

	// Use this for initialization
	void Start () {
        int i = GlobalData.closeDebug;
        // Active only while closeDebug is positive. Zero or a negative value hides it.
        if (i > 0)
        {
            SafeGameObject.SetActiveSafe(this.gameObject, true);
        }
        else
        {
            SafeGameObject.SetActiveSafe(this.gameObject, false);
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
