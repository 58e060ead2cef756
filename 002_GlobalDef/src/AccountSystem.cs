/*
 * Account entry panel whose buttons set GlobalData.showRegisterOrLogin (1 register, 2 login, 3
 * rules) before asking AccountManager to show the matching panel. On enable it names itself as the
 * panel the rules view returns to.
 */
using UnityEngine;

public class AccountSystem : MonoBehaviour {
    private string curPrefabName = "Account";	
	// Use this for initialization
	void Start () {
	}

    void OnEnable ()
    {
		GlobalData.rulesParent = "Account";
    }

    void OnDisable()
    {
    }

	public void OnShowReigster(){
        GlobalData.showRegisterOrLogin = 1;
		AccountManager.instance.show("AccountLogin");
	}
	
	public void OnShowLogin(){
        GlobalData.showRegisterOrLogin = 2;
        AccountManager.instance.show("AccountLogin");
	}
		
    public void OnShowRules()
    {
        GlobalData.showRegisterOrLogin = 3;
        AccountManager.instance.show("AccountRules");	
    }

    public void ClosePanel()
    {
        SafeGameObject.SetActiveSafe(gameObject, false);
    }
}
