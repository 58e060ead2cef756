using UnityEngine;

/// <summary>
/// A tab of the shop: highlighted while its list shows; a click switches the shop to it.
/// </summary>
public class UIShopTab : MonoBehaviour
{
	public int tabIndex;
	public GameObject activeSign;

	public void ActiveTab()
	{
		SafeGameObject.SetActiveSafe(activeSign, true);
	}

	public void InActivate()
	{
		SafeGameObject.SetActiveSafe(activeSign, false);
	}

	void OnClick()
	{
		if (UIShopManager.Instance != null && UIShopManager.Instance.activeTabIndex != tabIndex)
		{
			UIShopManager.Instance.ActiveTab(tabIndex);
		}
	}
}
