// The expedition screen (view FortressTaskPanel): a tab per task of FortressTaskManager showing it in the detail
// panel, and the generals to send, each a UISetTaskHero.
using UnityEngine;
using System.Collections.Generic;

public class FortressTaskPanel : MonoBehaviour
{
	public UITaskDetail detail;
	public GameObject detailFinish;
	// A tab: Name and Gold (UILabel).
	public List<GameObject> tabs = new List<GameObject>();
	public UIGrid heroGrid;
	// A general: UISetTaskHero, with Icon (UISprite) and Name (UILabel).
	public UISetTaskHero prbHero;

	List<UISetTaskHero> heroes = new List<UISetTaskHero>();

	void Awake()
	{
		for (int i = 0; i < tabs.Count; i++)
		{
			UIEventListener.Get(tabs[i]).onClick = OnTab;
		}
	}

	void OnEnable()
	{
		for (int i = 0; i < tabs.Count; i++)
		{
			FortressTask task = FortressTaskManager.instance.GetTask(i + 1);
			SafeGameObject.SetActiveSafe(tabs[i], task != null);
			if (task != null)
			{
				tabs[i].transform.Find("Name").GetComponent<UILabel>().text = task.description;
				tabs[i].transform.Find("Gold").GetComponent<UILabel>().text = task.rewardGold.ToString();
			}
		}
		ShowTask(detail.taskId > 0 ? detail.taskId : 1);
		RefreshHeroes();
	}

	void Update()
	{
		if (FortressTaskManager.instance.heroIsDirty)
		{
			FortressTaskManager.instance.heroIsDirty = false;
			RefreshHeroes();
			detail.needUpdate = detail.gameObject.activeSelf;
		}
	}

	void OnTab(GameObject tab)
	{
		ShowTask(tabs.IndexOf(tab) + 1);
	}

	// The detail panel comes back in place of a finished task's window, then shows the task.
	void ShowTask(int id)
	{
		SafeGameObject.SetActiveSafe(detailFinish, false);
		SafeGameObject.SetActiveSafe(detail.gameObject, true);
		detail.UpdateUI(id);
	}

	void RefreshHeroes()
	{
		List<KeyValuePair<int, HeroData>> generals = new List<KeyValuePair<int, HeroData>>();
		foreach (KeyValuePair<int, HeroData> pair in HeroManager.instance.getGeneralDict())
		{
			if (pair.Value != null)
			{
				generals.Add(pair);
			}
		}
		KMTools.ShowRows(heroes, generals.Count, heroGrid, prbHero);
		for (int i = 0; i < generals.Count; i++)
		{
			HeroData data = generals[i].Value;
			heroes[i].transform.Find("Icon").GetComponent<UISprite>().spriteName = data.icon;
			heroes[i].transform.Find("Name").GetComponent<UILabel>().text = data.name;
			heroes[i].SetHeroId(data.guid, generals[i].Key);
		}
	}
}
