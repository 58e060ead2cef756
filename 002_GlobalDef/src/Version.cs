using UnityEngine;

public class Version : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // The label may be on this object or a child. With no label, nothing is shown.
        UILabel l = GetComponentInChildren<UILabel>();
        if (l != null)
        {
            l.text = ChannelMgr.GetInstance().versionName;
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
