using UnityEngine;
using System.Collections.Generic;
using VitServer;

// Rank screen: one row per entry of the list the server sent, and the player's own place in it.
public class RankUIManager : MonoBehaviour
{
	public static RankUIManager Instance;

	public UILabel prbRow;
	public UIGrid grid;
	public UILabel ownRank;
	public UILabel ownNumber;

	private List<UILabel> rows = new List<UILabel>();
	private int curType;

	void Awake()
	{
		Instance = this;
	}

	void OnDestroy()
	{
		if (Instance == this)
		{
			Instance = null;
		}
	}

	public void loadRank(int type)
	{
		curType = type;
		List<Rank> lst = RankDataManager.instance.rankList;
		KMTools.ShowRows(rows, lst.Count, grid, prbRow);
		for (int i = 0; i < lst.Count; ++i)
		{
			Rank r = lst[i];
			rows[i].text = r.rank + "  " + r.name + "  Lv." + r.level + "  " + r.number;
		}
	}

	// A rank of 0 or below means the player is not on the list.
	public void loadOwnRank(int type, int number, int rank)
	{
		if (type != curType)
		{
			return;
		}
		if (ownRank) ownRank.text = rank > 0 ? rank.ToString() : TextDataManager.GetText("UI_TEXT_RANK_NONE");
		if (ownNumber) ownNumber.text = number.ToString();
	}
}
