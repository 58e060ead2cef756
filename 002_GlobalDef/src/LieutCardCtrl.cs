// The companion-card screen (view LieutCardCtrl): one card per general name of LieutCardManager, the collected
// ones open, and how many are collected; opening it marks the collected cards as seen.
using UnityEngine;
using System.Collections.Generic;

public class LieutCardCtrl : MonoBehaviour
{
	public UIGrid grid;
	// A card: Icon (UISprite), Name and Star (UILabel), New and Lock marks.
	public GameObject prbCard;
	public UILabel collected;

	List<GameObject> cards = new List<GameObject>();

	void OnEnable()
	{
		LieutCardManager mng = LieutCardManager.instance;
		int open = 0;
		for (int i = 0; i < mng.showList.Count; i++)
		{
			HeroItem item = mng.showList[i];
			if (i == cards.Count)
			{
				cards.Add(KMTools.AddGameObj(grid.gameObject, prbCard));
			}
			Transform card = cards[i].transform;
			card.Find("Icon").GetComponent<UISprite>().spriteName = item.icon;
			card.Find("Name").GetComponent<UILabel>().text = item.name;
			card.Find("Star").GetComponent<UILabel>().text = item.star.ToString();
			SafeGameObject.SetActiveSafe(card.Find("New").gameObject, item.isOpen && item.isNew);
			SafeGameObject.SetActiveSafe(card.Find("Lock").gameObject, !item.isOpen);
			if (item.isOpen)
			{
				open++;
				item.isNew = false;
				mng.RefreshLocalToLook(item.templateID);
			}
		}
		collected.text = open + "/" + mng.showList.Count;
		mng.SetRedPoint(false);
		grid.repositionNow = true;
	}
}
