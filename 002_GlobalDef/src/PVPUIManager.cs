using System.Collections.Generic;
using UnityEngine;
using VitServer;

// Arena screen: today's remaining fights (of 5), which HttpMsgHandler updates when a fight starts, and one row
// per opponent of the server's list; clicking a row starts the fight against that player while fights are left.
public class PVPUIManager : MonoBehaviour
{
	public static PVPUIManager _instance;

	public UILabel times;
	public UIGrid grid;
	public UILabel prbRow;

	private List<UILabel> rows = new List<UILabel>();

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
		if (grid && prbRow)
		{
			loadList();
		}
	}

	void loadList()
	{
		List<PVP_Data> lst = PVPRankData._instance.pvpList;
		KMTools.ShowRows(rows, lst.Count, grid, prbRow);
		for (int i = 0; i < lst.Count; ++i)
		{
			PVP_Data other = lst[i];
			rows[i].text = other.rank + "  " + other.name + "  " + other.fightPower;
			UIEventListener.Get(rows[i].gameObject).onClick = go => fight(other);
		}
	}

	void fight(PVP_Data other)
	{
		if (other.guid == (int)UserData.instance.guid)
		{
			return;
		}
		if (PVPRankData._instance.fightTimes <= 0)
		{
			UITipManager.instance.ShowNormal(AllStrings.Tip_ChallengeCount0);
			return;
		}
		PVPRankData._instance.fightOtherData = other;
		HttpMsgHandler.SendStartPVPFightReq(other.guid);
	}
}
