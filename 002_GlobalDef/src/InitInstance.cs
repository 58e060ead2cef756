/*
 * Runs start-up setup in Awake: remote logging, the ObscuredPrefs encryption key, loading local
 * data, storing the app version, language setup and HTTP handlers. Start then keeps replacing the
 * ObscuredInt key at random intervals.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class InitInstance : MonoBehaviour
{
	void Awake(){
		GlobalFunc.InitDefaultRemoteLog ();

        bool first_time = false;
        string uid = AndroidScript.instance.getUid();
        ObscuredPrefs.SetNewCryptoKey(uid);


        // With no saved data, reading runs under the device id key; afterwards the key is switched
        // back to the uid and the data is saved under it.
        if (LocalData.instance().HasData() == false)
        {
            ObscuredPrefs.SetNewCryptoKey(SystemInfo.deviceUniqueIdentifier);
            first_time = true;
        }

        MonoInstancePool.InitData();
        LocalData.instance().readData(false);
        UserData.ReadDailyDownloadUserDataCount();
        if (first_time)
        {
            ObscuredPrefs.SetNewCryptoKey(uid);
            LocalData.instance().SaveData();
        }
        PlayerPrefsX.SetString(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_APP_VERSION], ChannelMgr.GetInstance().versionName);
        TextDataManager.InitLanguage();
        HttpMsgHandler.registerHandler();
	}

	// Use this for initialization
	void Start () {
        InvokeRepeating("ResetObscuredKey", Random.Range(0.0f, 1.0f), Random.Range(0.0f, 5.0f));
	}

    void ResetObscuredKey()
    {
        // The integer Random.Range excludes its maximum, so keys fall between 1024 and 99998.
        ObscuredInt.SetNewCryptoKey(Random.Range(1024, 99999));
    }
    // Update is called once per frame
    void Update() {
    }
}
