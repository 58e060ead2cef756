// The head setting screen (view UIHeadSetting): the head icons and frames HeadSetting says the player has, the
// chosen ones marked; a tap chooses that icon or frame and saves it.
using UnityEngine;
using System.Collections.Generic;

public class UIHeadSetting : MonoBehaviour
{
	public UIGrid iconGrid;
	public UIGrid frameGrid;
	// A cell: its sprite, with a Selected mark.
	public UISprite prbCell;

	List<UISprite> icons = new List<UISprite>();
	List<UISprite> frames = new List<UISprite>();

	void OnEnable()
	{
		HeadSetting.instance.UpdateGotList();
		Refresh();
	}

	void Refresh()
	{
		HeadSetting setting = HeadSetting.instance;
		Fill(icons, setting.gotIconList, iconGrid, setting.myHeadIconId, OnIcon);
		Fill(frames, setting.gotFrameList, frameGrid, setting.myHeadFrameId, OnFrame);
	}

	void Fill(List<UISprite> cells, List<int> ids, UIGrid grid, int chosen, UIEventListener.VoidDelegate onClick)
	{
		KMTools.ShowRows(cells, ids.Count, grid, prbCell);
		for (int i = 0; i < ids.Count; i++)
		{
			cells[i].spriteName = HeadSetting.GetSpriteName(ids[i]);
			SafeGameObject.SetActiveSafe(cells[i].transform.Find("Selected").gameObject, ids[i] == chosen);
			UIEventListener.Get(cells[i].gameObject).onClick = onClick;
		}
	}

	void OnIcon(GameObject cell)
	{
		HeadSetting.instance.myHeadIconId = HeadSetting.instance.gotIconList[icons.IndexOf(cell.GetComponent<UISprite>())];
		HeadSetting.instance.SaveData(true);
		Refresh();
	}

	void OnFrame(GameObject cell)
	{
		HeadSetting.instance.myHeadFrameId = HeadSetting.instance.gotFrameList[frames.IndexOf(cell.GetComponent<UISprite>())];
		HeadSetting.instance.SaveData(true);
		Refresh();
	}
}
