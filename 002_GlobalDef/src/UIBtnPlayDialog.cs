using UnityEngine;

public class UIBtnPlayDialog : MonoBehaviour {

	void Start () {
	}

	void Update () {
	}

	void OnClick()
	{
		// Taps are ignored while data loads or a loading scene exists, so a dialogue cannot
		// advance underneath it.
		if( !MonoInstancePool.getInstance<UserData>().finishLoadScene)
		{	//installing data, diy click
			return;
		}
		
		LoadingScene touchGuide = (LoadingScene)FindObjectOfType(typeof(LoadingScene));
		if(touchGuide != null)
		{	//loading scene, diy click
			return;
		}
		DialogManager.instance.Play();
	}
}
