// The player's running tallies (gold gained, lotteries drawn, endless runs, achievement points...), keyed by name and saved with the profile.
using System.Collections.Generic;

public class DataStatistics
{
	public static DataStatistics instance = new DataStatistics();

	private Dictionary<string, int> records = new Dictionary<string, int>();

	private static string Key
	{
		get { return UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_STATISTIC_DATA]; }
	}

	// A new profile starts with no tallies.
	public void InitData()
	{
		records.Clear();
		SaveLocalData();
	}

	public int GetRecord(string key)
	{
		int value;
		return records.TryGetValue(key, out value) ? value : 0;
	}

	public void AddRecord(string key, int value, bool bSave = true)
	{
		records[key] = GetRecord(key) + value;
		if (bSave)
		{
			SaveLocalData();
		}
	}

	public void SetRecord(object key, int value, bool bSave = true, bool bFresh = true)
	{
		records[key.ToString()] = value;
		if (bSave)
		{
			SaveLocalData();
		}
		if (bFresh)
		{
			FreshData();
		}
	}

	// The achievement screens recount from the tallies.
	public void FreshData()
	{
		AchievementDataManager.instance.isDirty = true;
	}

	// Stored as "name=value" strings.
	public void SaveLocalData()
	{
		List<string> lines = new List<string>();
		foreach (KeyValuePair<string, int> kv in records)
		{
			lines.Add(kv.Key + "=" + kv.Value);
		}
		PlayerPrefsX.SetStringArray(Key, lines.ToArray());
		PlayerPrefsX.Save();
	}

	public void ReadLocalData()
	{
		records.Clear();
		foreach (string line in PlayerPrefsX.GetStringArray(Key))
		{
			int split = line.LastIndexOf('=');
			int value;
			if (split > 0 && int.TryParse(line.Substring(split + 1), out value))
			{
				records[line.Substring(0, split)] = value;
			}
		}
	}
}
