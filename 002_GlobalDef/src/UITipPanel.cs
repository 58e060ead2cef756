/*
 * Each panel passes its button clicks to UITipManager, which holds the OK and Cancel callbacks.
 * Show fills in the texts and activates the panel.
 */
using UnityEngine;

/// <summary>
/// One pop-up of UITipManager: a text and up to two buttons, whose clicks go to the manager.
/// </summary>
public class UITipPanel : MonoBehaviour
{
	public UILabel labText;
	public GameObject btnOK;
	public GameObject btnCancel;
	public UILabel labOK;
	public UILabel labCancel;

	void Awake()
	{
		if (btnOK != null)
		{
			UIEventListener.Get(btnOK).onClick = go => UITipManager.instance.BtnOK();
		}
		if (btnCancel != null)
		{
			UIEventListener.Get(btnCancel).onClick = go => UITipManager.instance.BtnCancel();
		}
	}

	public void Show(string text, string okText, string cancelText)
	{
		if (labText != null)
		{
			labText.text = text;
		}
		// An empty caption leaves the label as it was, so a caption set by an earlier Show stays.
		if (labOK != null && !string.IsNullOrEmpty(okText))
		{
			labOK.text = TextDataManager.GetText(okText);
		}
		if (labCancel != null && !string.IsNullOrEmpty(cancelText))
		{
			labCancel.text = TextDataManager.GetText(cancelText);
		}
		SafeGameObject.SetActiveSafe(gameObject, true);
	}

	public void Hide()
	{
		SafeGameObject.SetActiveSafe(gameObject, false);
	}
}
