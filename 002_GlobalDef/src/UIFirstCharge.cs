// The first-charge screen (view UIFirstCharge): what the first charge gives today (ShopItem.GetFirstChargeGiftItems),
// one UIBuySuccessItem each; its Charge button opens the diamond shop as the main menu's does.
using UnityEngine;
using System.Collections.Generic;

public class UIFirstCharge : MonoBehaviour
{
	public UIGrid grid;
	public UIBuySuccessItem prbItem;

	List<UIBuySuccessItem> items = new List<UIBuySuccessItem>();

	void OnEnable()
	{
		SuccessItem[] awards = ShopItem.GetFirstChargeGiftItems();
		KMTools.ShowRows(items, awards.Length, grid, prbItem);
		for (int i = 0; i < awards.Length; i++)
		{
			items[i].UpdateUI(awards[i].icon, awards[i].name, awards[i].count);
		}
	}
}
