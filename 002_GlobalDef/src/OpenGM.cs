/*
 * Each click instantiates a new copy of the `GM` prefab. The copy is parented under `parent`, or
 * under this transform when `parent` is unset. Its local scale and position are reset before it is
 * activated.
 */
using UnityEngine;

public class OpenGM : MonoBehaviour {
	public GameObject GM = null;
	public Transform parent = null;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void OnClick()
    {
		GameObject obj = (GameObject)Instantiate(GM, Vector3.zero, Quaternion.identity); Transform userLogoObj = obj.transform;
		// The fallback is written into the field, so later clicks reuse this transform.
		if (parent == null)
			parent = transform;
        userLogoObj.parent = parent;
		userLogoObj.localScale = Vector3.one;
        userLogoObj.localPosition = Vector3.zero;
		SafeGameObject.SetActiveSafe (obj, true);
	}
}
