using UnityEngine;

// Arena screen: shows today's remaining fights (of 5), which HttpMsgHandler updates when a fight starts.
public class PVPUIManager : MonoBehaviour
{
	public static PVPUIManager _instance;

	public UILabel times;

	void Awake()
	{
		_instance = this;
	}

	void OnDestroy()
	{
		if (_instance == this)
		{
			_instance = null;
		}
	}

	void OnEnable()
	{
		if (times && PVPRankData._instance != null)
		{
			times.text = "" + PVPRankData._instance.fightTimes + "/5";
		}
	}
}
