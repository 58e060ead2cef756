/*
 * Drives the shared register/login panel. On enable it reads a one-shot mode flag from GlobalData
 * to show either the register or the login controls, and it hides the Account panel while open.
 * Register and login both read the two input fields, pass the password through
 * PlayerPrefsX.Md5Sum, store the email and that result in UserData, then hand off to
 * HttpMsgHandler. On disable it reopens the Account panel through AccountManager when UserData
 * holds an email or password.
 */
using UnityEngine;

public class AccountLogin : MonoBehaviour {
    public UIInput inputEmail;
    public UIInput inputPassword;
    private string inputEmailStr;
    private string inputPasswordStr;
    private string encryptPasswdStr;
    public UIButton registerBtn;
    public UIButton loginBtn;
    public UIButton resetPasdBtn;
    public UILabel warningLabel;
    private int curWind;

    private string curPrefabName = "AccountLogin";	
	// Use this for initialization
	void Start () {
	}

    void OnEnable ()
    {
        // Mode 1 shows only the register button, and mode 2 shows the login, warning and
        // reset-password controls. Any other value, such as the 3 set for the rules panel, leaves
        // the controls as they were.
        curWind = GlobalData.showRegisterOrLogin;
        if(curWind == 1){
        //show create new account
            SafeGameObject.SetActiveSafe(loginBtn.gameObject,false);
            SafeGameObject.SetActiveSafe(registerBtn.gameObject,true);
			SafeGameObject.SetActiveSafe(warningLabel.gameObject,false);
			SafeGameObject.SetActiveSafe(resetPasdBtn.gameObject,false);
        }else if(curWind == 2){
        //show login
		    SafeGameObject.SetActiveSafe(registerBtn.gameObject,false);
            SafeGameObject.SetActiveSafe(loginBtn.gameObject, true);
			SafeGameObject.SetActiveSafe(warningLabel.gameObject,true);
			SafeGameObject.SetActiveSafe(resetPasdBtn.gameObject,true);
        }
        // Clearing the flag makes the chosen mode apply to this one opening only.
        GlobalData.showRegisterOrLogin = 0;
        AccountManager.instance.hide("Account");
    }

    void OnDisable()
    {
        if(UserData.instance.email != string.Empty || UserData.instance.passWord != string.Empty){
			AccountManager.instance.show("Account",true);
		}
    }

    public void OnRegister(){
        Debug.Log("OnRegister1");
        if (inputEmail && inputPassword)
        {
            Debug.Log("OnRegister2");
            inputEmailStr = inputEmail.value;
            Debug.Log("OnRegister3");
            inputPasswordStr = inputPassword.value;
            Debug.Log("OnRegister4");
            // Only the Md5Sum result goes to UserData; the plain text stays in inputPasswordStr.
            encryptPasswdStr = PlayerPrefsX.Md5Sum(inputPasswordStr);
            Debug.Log("OnRegister5");
        }
        Debug.Log("OnRegister6");
        UserData.instance.email = inputEmailStr;
        Debug.Log("OnRegister7");
        UserData.instance.passWord = encryptPasswdStr;
        Debug.Log("OnRegister8");
        HttpMsgHandler.checkEmail(inputEmailStr);
    }

    public void OnLogin(){
        if (inputEmail && inputPassword)
        {
            OnRealseLogin();
        }
    }

    public void OnRealseLogin()
    {
        if (inputEmail && inputPassword)
        {
            inputEmailStr = inputEmail.value;
            inputPasswordStr = inputPassword.value;
            encryptPasswdStr = PlayerPrefsX.Md5Sum(inputPasswordStr);

            UserData.instance.email = inputEmailStr;
            UserData.instance.passWord = encryptPasswdStr;
            // isLogin is set before the request is sent, not after a reply.
            GlobalData.isLogin = true;
            HttpMsgHandler.login(inputEmailStr, encryptPasswdStr, true);
        }
    }

    public void resetPassword()
    {
        Application.OpenURL(UserData.instance.resetPasswordUrl);
    }

	public void OnCancleLogin(){
	}
}
