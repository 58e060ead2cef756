// The achievements (Data/achievement.csv) and which of them the player has taken, saved under PRO_ACHIEVEMENT.
using System.Collections.Generic;

public class AchievementDataManager
{
	/// <summary>
	/// Resolves through UserData.instance on every access rather than holding a static of its own.
	/// </summary>
	public static AchievementDataManager instance
	{
		get { return UserData.instance.m_achieveMng; }
	}

	private static csvDataParent table;
	public static csvDataParent Table
	{
		// Shared with AchievementData.parseData, which reads its rows through this property.
		get { return csvDataParent.Get(ref table, "Data/achievement"); }
	}

	public bool isDirty { get; set; }
	// GM: shows the button that completes an achievement.
	public bool TestOn { get; set; }

	private Dictionary<int, AchievementData> m_dict = new Dictionary<int, AchievementData>();
	private List<int> m_finished = new List<int>();

	/// <summary>
	/// Builds and caches each achievement on first request, taking finished from the saved id list;
	/// later changes to m_finished don't reach cached entries, which is why readData clears the
	/// cache.
	/// </summary>
	public AchievementData GetStaticData(int id)
	{
		AchievementData data;
		if (!m_dict.TryGetValue(id, out data))
		{
			data = new AchievementData();
			data.parseData(id);
			data.finished = m_finished.Contains(id);
			m_dict.Add(id, data);
		}
		return data;
	}

	public List<int> GetAchieveListByType(int type)
	{
		List<int> ids = new List<int>();
		foreach (int id in Table.allID)
		{
			if (GetStaticData(id).type == type)
			{
				ids.Add(id);
			}
		}
		return ids;
	}

	// Whether an achievement of that type is reached and its award not yet taken.
	public bool HasNewNotification(int type)
	{
		foreach (int id in Table.allID)
		{
			AchievementData data = GetStaticData(id);
			if (data.type == type && !data.finished && data.cur >= data.num_1)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Checks every type once per id, so n ids make n full scans; any reached and untaken award
	/// sets the saved flag to true.
	/// </summary>
	public bool UpdateNotification()
	{
		bool has = false;
		foreach (int id in Table.allID)
		{
			has |= HasNewNotification(GetStaticData(id).type);
		}
		PlayerPrefsX.SetBool(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_ACHIEVEMENT_NEW], has);
		return has;
	}

	/// <summary>
	/// Must run before GetStaticData for a loaded save: it replaces the taken list and empties the
	/// cache so entries re-read finished.
	/// </summary>
	public void readData()
	{
		m_finished = new List<int>(PlayerPrefsX.GetIntArray(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_ACHIEVEMENT]));
		m_dict.Clear();
	}

	public void LoadAllData()
	{
		foreach (int id in Table.allID)
		{
			GetStaticData(id);
		}
		isDirty = true;
	}

	/// <summary>
	/// Only adds ids and only looks at cached entries; an id never fetched through GetStaticData
	/// stays as it was in the saved list.
	/// </summary>
	public void saveData()
	{
		foreach (AchievementData data in m_dict.Values)
		{
			if (data.finished && !m_finished.Contains(data.templateID))
			{
				m_finished.Add(data.templateID);
			}
		}
		PlayerPrefsX.SetIntArray(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_ACHIEVEMENT], m_finished.ToArray());
	}
}
