// The corner gift bag screen (view GetGiftBagPanel): the bag its button chose (GiftBagDataManager.currentBagId) in a
// UIGiftBagItem, with its name and price and the Buy button of the shop's gift-bag tab, and one UIItemGiftCell a gift.
// A bought bag shows its items in the success pop-up and the panel closes, as the shop's gift tab drops a bought row.
using UnityEngine;
using System.Collections.Generic;

public class GetGiftBagPanel : MonoBehaviour
{
	public UIGiftBagItem bag;
	public UIGrid grid;
	public UIItemGiftCell prbCell;

	List<UIItemGiftCell> cells = new List<UIItemGiftCell>();

	void OnEnable()
	{
		ShopManager.instance.OnBuySuccess = this.ShowBuySuccess;
		int id = GiftBagDataManager.instance.currentBagId;
		List<A_Gift> gifts = GiftBagDataManager.instance.GetGiftBag(id).Gifts;
		bag.UpdateUI(id, 0);
		KMTools.ShowRows(cells, gifts.Count, grid, prbCell);
		for (int i = 0; i < gifts.Count; i++)
		{
			cells[i].UpdateUI(gifts[i]);
		}
	}

	void ShowBuySuccess(int id)
	{
		UIShowSuccessWindow.instance.Show(transform.parent.gameObject, ShopManager.instance.GetItem(id).GetShowItems());
		UIManager.instance.hide(name);
	}
}
