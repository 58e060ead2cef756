/*
 * While the rules panel is open it hides the panel named in GlobalData.rulesParent. On disable it
 * clears that name and shows the remembered panel again.
 */
using UnityEngine;

public class AccountRules : MonoBehaviour {
	private string showParent;
	
	// Use this for initialization
	void Start () {
	}
	
	void OnEnable ()
	{
		if(GlobalData.rulesParent.Length > 0){
			showParent = GlobalData.rulesParent;
			AccountManager.instance.hide(GlobalData.rulesParent);
		}
	}

	void OnDisable()
	{
		if(GlobalData.rulesParent.Length >0){
			GlobalData.rulesParent = string.Empty;
			AccountManager.instance.show(showParent);
		}
	}
}
