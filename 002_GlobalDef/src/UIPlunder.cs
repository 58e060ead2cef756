using UnityEngine;
using System.Collections.Generic;
using VitServer;

// Plunder screen, opened once the match list has arrived: the player's own card with the plunders left today, one
// card per player of the match list (while plunders are left, a tap starts the plunder of that player), the record
// of past plunders and the day's profits, each asked of the server as the screen opens.
public class UIPlunder : MonoBehaviour
{
	public UIPlunderSelfInfo selfInfo;
	public UIGrid matchGrid;
	public UIPlunderPlayerInfo prbMatch;
	public UIGrid recordGrid;
	public UIPlunderRecordListItem prbRecord;
	public UIPlunderProfits profits;

	private List<UIPlunderPlayerInfo> matches = new List<UIPlunderPlayerInfo>();
	private List<UIPlunderRecordListItem> records = new List<UIPlunderRecordListItem>();

	void OnEnable()
	{
		UserData user = UserData.instance;
		PlunderPlayerDataSimple self = new PlunderPlayerDataSimple();
		self.guid = (int)user.guid;
		self.name = user.userName;
		self.level = user.level;
		self.fightPower = (int)user.fighting;
		self.vip = (int)user.vipLevel;
		self.head = HeadSetting.instance.myHeadIconId;
		selfInfo.SetData(self);

		List<PlunderPlayerDataSimple> lst = PlunderDataManager.instance.matchList;
		KMTools.ShowRows(matches, lst.Count, matchGrid, prbMatch);
		for (int i = 0; i < lst.Count; ++i)
		{
			int uid = lst[i].guid;
			matches[i].SetData(lst[i]);
			UIEventListener.Get(matches[i].gameObject).onClick = go => StartPlunder(uid);
		}

		HttpMsgHandler.SendPlunderRecord(loadRecords);
		HttpMsgHandler.SendDungeonCollection(GlobalDef.DungeonCollectionInfoType.GET_INFO, profits.UpdateUI);
	}

	void StartPlunder(int uid)
	{
		PlunderDataManager data = PlunderDataManager.instance;
		if (data.dailyPlunderCount >= data.dailyPlunderCountMax)
			UITipManager.instance.ShowNormal(AllStrings.RAVEN_CHALLENGE_LIMIT);
		else
			HttpMsgHandler.SendPlunderStart(uid);
	}

	// The server's result is the attack's outcome; the row shows the outcome for this player's side.
	void loadRecords()
	{
		List<PlunderRecordData> lst = PlunderDataManager.instance.recordList;
		KMTools.ShowRows(records, lst.Count, recordGrid, prbRecord);
		for (int i = 0; i < lst.Count; ++i)
		{
			PlunderRecordData d = lst[i];
			PlunderRecordListItem item = new PlunderRecordListItem();
			item.action = d.isAtk == 1;
			item.state = item.action == (d.result == 1);
			item.playerName = d.name;
			item.recordTime = (long)(System.DateTime.Parse(d.time).ToUniversalTime() - new System.DateTime(1970, 1, 1)).TotalSeconds;
			item.awardGold = d.gold;
			item.awardDiamond = d.gem;
			item.awardMaterial = d.equipMat;
			records[i].SetData(item);
		}
	}
}
