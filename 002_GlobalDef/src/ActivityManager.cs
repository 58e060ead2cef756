// The activity window: lists the server's activities with their goals, and claims a reached goal's reward.
using System.Collections.Generic;
using UnityEngine;

public class ActivityManager : MonoBehaviour
{
	private static ActivityManager m_instance;

	public UIGrid grid;
	public GameObject itemPrefab;

	private List<GameObject> rows = new List<GameObject>();

	public static ActivityManager Instance
	{
		get
		{
			if (m_instance == null)
			{
				m_instance = FindObjectOfType(typeof(ActivityManager)) as ActivityManager;
			}
			return m_instance;
		}
	}

	// One row per goal: its text, and the ActivityGo button that claims it.
	public void loadItem()
	{
		for (int i = 0; i < rows.Count; i++)
		{
			Destroy(rows[i]);
		}
		rows.Clear();
		if (itemPrefab == null)
		{
			return;
		}
		foreach (KeyValuePair<int, Activity> activity in ActivityDataManager.getInstance().activityDataList)
		{
			foreach (Content content in activity.Value.activityList)
			{
				GameObject row = KMTools.AddGameObj(grid.gameObject, itemPrefab);
				ActivityGo go = row.GetComponentInChildren<ActivityGo>();
				if (go != null)
				{
					go.activityId = content.activityId;
					SafeGameObject.SetActiveSafe(go.gameObject, content.completed && !content.drawed);
				}
				UILabel label = row.GetComponentInChildren<UILabel>();
				if (label != null)
				{
					label.text = content.info;
				}
				rows.Add(row);
			}
		}
		grid.repositionNow = true;
	}

	// Grants a reached goal's reward here and tells the server it was taken.
	public void draw(int activityId)
	{
		if (ActivityDataManager.getInstance().activityHander(activityId, gameObject))
		{
			HttpMsgHandler.sendDrawActivityReward(UserData.instance.token, activityId);
			loadItem();
		}
	}
}
