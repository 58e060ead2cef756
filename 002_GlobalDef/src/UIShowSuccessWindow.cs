using UnityEngine;

/// <summary>
/// Shows the success pop-up (Prefab/UI/BuySuccess, a UIBuySuccess) over a window; one pop-up is
/// built per window and reused.
/// </summary>
public class UIShowSuccessWindow
{
	public delegate void TriggerOnPanelDisable();

	public const string PopupName = "BuySuccess";
	public static readonly UIShowSuccessWindow instance = new UIShowSuccessWindow();

	// Shows the gift tip line on the next pop-up only.
	public bool showGiftTips;

	public UIBuySuccess Show(GameObject parent, SuccessItem[] items, TriggerOnPanelDisable del = null)
	{
		Transform old = parent.transform.Find(PopupName);
		GameObject go = old != null ? old.gameObject : KMTools.AddGameObj(parent, Resources.Load(UIManager.ViewPath + PopupName) as GameObject);
		UIBuySuccess popup = go.GetComponent<UIBuySuccess>();
		// Closing a pop-up still open runs its own callback first.
		SafeGameObject.SetActiveSafe(go, false);
		popup.UpdateUI(items, del);
		popup.ShowGiftTips(showGiftTips);
		showGiftTips = false;
		SafeGameObject.SetActiveSafe(go, true);
		return popup;
	}
}
