/*
 * Shows the signed-in account's guid and email and lets the player upload user data or unlock the
 * account through HttpMsgHandler. On enable it caches the email and password from UserData and
 * registers itself as the rules view's return panel. In the Menu scene it shows only the
 * login-success group instead of the save and unlock buttons.
 */
using UnityEngine;

public class AccountUnlock : MonoBehaviour {
	public UILabel guidLabel;
	public UILabel emailLabel;
	
	private string localEmail;
	private string localPassword;

	public UnityEngine.Transform Save;
	public UnityEngine.Transform UnLock;
	public UnityEngine.Transform LoginSuccess;
	
	// Use this for initialization
	void Start () {
	}
	
	void OnEnable ()
	{
		localEmail = UserData.instance.email;
		localPassword = UserData.instance.passWord;
		if(localEmail.Length > 0 && localPassword.Length > 0){
		}

		if(guidLabel && emailLabel){
			string guid = UserData.instance.guid.ToString();
			// A guid of 0 is treated as a failed fetch and replaced by a network hint.
			if(UserData.instance.guid == 0){
				guid = "get failed,please check network!";
			}
			guidLabel.text = guid;
			emailLabel.text = localEmail;
		}
		
		GlobalData.rulesParent = "AccountUnlock";
		
		if(string.Compare(Application.loadedLevelName,"Menu") == 0){
			SafeGameObject.SetActiveSafe(Save.gameObject,false);
			SafeGameObject.SetActiveSafe(UnLock.gameObject,false);
			SafeGameObject.SetActiveSafe(LoginSuccess.gameObject,true);
		}else{
			SafeGameObject.SetActiveSafe(Save.gameObject,true);
			SafeGameObject.SetActiveSafe(UnLock.gameObject,true);
			SafeGameObject.SetActiveSafe(LoginSuccess.gameObject,false);
		}
	}	
	
	void OnDisable()
	{
		
	}

    public void OnSubmitUserData()
    {
        // Both cached values must be non-empty for the upload to happen; otherwise a please-login
        // tip is shown.
        if (localEmail.Length > 0 & localPassword.Length > 0)
        {
            HttpMsgHandler.updateUserInfo();
        }
        else
        {
            UITipManager.instance.ShowNormal("Tip_PleaseLogin", null, null);
        }
    }
	
	public void OnUnlock(){
		UITipManager.instance.ShowAreYouSure(null, "Tip_ACCOUNT_UNLOCK", OnRealUnlock);
	}

	public void OnRealUnlock(){
		// Unlike OnSubmitUserData, this raises isUnlockAccount first and skips the check on the
		// cached email and password.
		HttpMsgHandler.isUnlockAccount = true;
		HttpMsgHandler.updateUserInfo();
	}

	
	public void OnShowRules(){
        GlobalData.showRegisterOrLogin = 3;
		AccountManager.instance.show("AccountRules");
		
	}
}
