// The dungeon star award screen (view DungeonStarAwardSysWnd): a row per star count of the star award table; a row
// reached takes its two awards once, one not reached goes back to the dungeon map.
using UnityEngine;
using System.Collections.Generic;

public class DungeonStarAwardSysWnd : MonoBehaviour
{
	public UIGrid grid;
	public UIDungeonStarAwardItem prbItem;
	public UILabel totalStar;

	List<UIDungeonStarAwardItem> items = new List<UIDungeonStarAwardItem>();

	void OnEnable()
	{
		Refresh();
	}

	void Refresh()
	{
		int[] stars = StaticStar_award.Instance().allID;
		for (int i = 0; i < stars.Length; i++)
		{
			if (i == items.Count)
			{
				UIDungeonStarAwardItem item = KMTools.AddChild<UIDungeonStarAwardItem>(grid.gameObject, prbItem);
				item.takeEvent = OnTake;
				item.gotoEvent = OnGoto;
				items.Add(item);
			}
			items[i].SetData(stars[i]);
		}
		totalStar.text = DungeonDataManager.instance.GetTotalStar() + "/" + DungeonDataManager.allStarNum;
		grid.repositionNow = true;
	}

	void OnTake(int nStar)
	{
		if (!DungeonDataManager.instance.TakeStarAward(nStar))
		{
			return;
		}
		StaticStar_award table = StaticStar_award.Instance();
		for (int i = 1; i <= 2; i++)
		{
			new A_Gift(table.getInt(nStar, "awardtype" + i), table.getInt(nStar, "awardid" + i), table.getInt(nStar, "awardcount" + i)).Run();
		}
		Refresh();
	}

	// As a daily task's goto does: the windows closed, the map shown at the furthest dungeon.
	void OnGoto(int nStar)
	{
		UIManager.instance.hideAll();
		MainMenuManager.instance.showMap();
		DungeonDataManager.instance.uiMng.ShowLast();
	}
}
