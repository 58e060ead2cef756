// The plunder mode's lists (matches, enemies, records from the server) and the plunders left today.
using System.Collections.Generic;
using VitServer;

public class PlunderDataManager
{
	public static readonly PlunderDataManager instance = new PlunderDataManager();

	public int dailyPlunderCount;
	/// <summary>
	/// The daily cap is not saved; only the count used today is.
	/// </summary>
	public int dailyPlunderCountMax = 5;
	public string area = string.Empty;
	public List<PlunderPlayerDataSimple> matchList = new List<PlunderPlayerDataSimple>();
	public List<PlunderPlayerDataSimple> enemyList = new List<PlunderPlayerDataSimple>();
	public List<PlunderRecordData> recordList = new List<PlunderRecordData>();

	public void ParseMatch(List<PlunderPlayerDataSimple> list, string area)
	{
		this.area = area;
		// The lists are replaced by the server's list objects, not merged.
		matchList = list;
	}

	public void ParseEnemy(List<PlunderPlayerDataSimple> list)
	{
		enemyList = list;
	}

	public void ParseRecord(List<PlunderRecordData> list)
	{
		recordList = list;
	}

	// A plunder fight counts against today's plunders.
	public void OnPlunder()
	{
		dailyPlunderCount++;
		// Each plunder and each daily reset is saved at once, so the count survives a restart.
		SaveData();
	}

	public void RefreshDaily()
	{
		dailyPlunderCount = 0;
		SaveData();
	}

	public void ReadData()
	{
		// A missing key reads as 0, meaning no plunders used yet.
		dailyPlunderCount = PlayerPrefsX.GetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_PLUNDER_DAILY_COUNT]);
	}

	public void SaveData()
	{
		PlayerPrefsX.SetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_PLUNDER_DAILY_COUNT], dailyPlunderCount);
		GlobalFunc.SaveData();
	}
}
