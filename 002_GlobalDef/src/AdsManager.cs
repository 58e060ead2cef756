// Rewarded video ads: the server's option turns them on, the Java ad plug-in prepares and shows them, and a watched video gives diamonds a few times a day.
using UnityEngine;

public class AdsManager
{
	public static readonly AdsManager instance = new AdsManager();

	public string adsClickTip = string.Empty;
	public bool bOpen;
	public bool bPrepared;
	public int dailyMax = 3;
	public int rewardDiamond = 10;
	public int dailyCount;

	// adsOption is JSON from the server, e.g. {"open":1,"count":3,"reward":10,"tip":"..."}; empty means no ads.
	public void InitAdsOption(string adsOption)
	{
		bOpen = false;
		if (string.IsNullOrEmpty(adsOption))
		{
			return;
		}
		LitJson.JSONNode node = LitJson.JSON.Parse(adsOption);
		if (node == null)
		{
			return;
		}
		bOpen = node["open"].AsInt == 1;
		if (node["count"] != null)
		{
			dailyMax = node["count"].AsInt;
		}
		if (node["reward"] != null)
		{
			rewardDiamond = node["reward"].AsInt;
		}
		if (node["tip"] != null)
		{
			adsClickTip = node["tip"].Value;
		}
		if (bOpen)
		{
			Prepare();
		}
	}

	// The plug-in answers through AndroidScript.AdInitResult; a device without ads never says "success".
	void Prepare()
	{
		bPrepared = false;
		AndroidJavaClass jc = new AndroidJavaClass(ChannelMgr.GetInstance().packageName + ".Game");
		AndroidJavaObject obj = jc.GetStatic<AndroidJavaObject>("game");
		obj.Call("PrepareAd");
	}

	public bool CanShow()
	{
		return bOpen && bPrepared && dailyCount < dailyMax;
	}

	public void PrepareSuccess()
	{
		bPrepared = true;
	}

	public void PrepareFail()
	{
		bPrepared = false;
	}

	// A video watched to the end: its diamonds, while today's count lasts.
	public void ShowVideoEnd()
	{
		bPrepared = false;
		if (dailyCount >= dailyMax)
		{
			return;
		}
		dailyCount++;
		SaveData();
		UserData.instance.addMoney((int)GlobalDef.MoneyType.MONEY_DIAMOND, rewardDiamond, UDStatistics.DataKey.GemByAds);
	}

	public void OnClickResult()
	{
		AndroidScript.instance.LogEvent("ads", "{\"status\":\"click\"}");
	}

	public void OnCloseResult()
	{
		if (bOpen)
		{
			Prepare();
		}
	}

	public void Reset()
	{
		dailyCount = 0;
		SaveData();
	}

	public void ReadData()
	{
		string str = PlayerPrefsX.GetString(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_ADS_DATA], string.Empty);
		LitJson.JSONNode node = string.IsNullOrEmpty(str) ? null : LitJson.JSON.Parse(str);
		dailyCount = node == null ? 0 : node["count"].AsInt;
	}

	public void SaveData()
	{
		LitJson.JSONClass obj = new LitJson.JSONClass();
		obj.Add("count", new LitJson.JSONData(dailyCount));
		PlayerPrefsX.SetString(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_ADS_DATA], obj.ToString());
		GlobalFunc.SaveData();
	}
}
