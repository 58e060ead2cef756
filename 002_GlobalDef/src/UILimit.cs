using UnityEngine;

/// <summary>
/// A requirement icon of a task: greyed when the requirement is not met; a press shows its text.
/// </summary>
public class UILimit : MonoBehaviour
{
	public string desc;
	public UILabel labDesc;
	public UISprite icon;

	public void SetFit(bool fit)
	{
		if (icon != null)
		{
			icon.color = fit ? Color.white : Color.gray;
		}
	}

	public void CloseDesc()
	{
		if (labDesc != null)
		{
			SafeGameObject.SetActiveSafe(labDesc.gameObject, false);
		}
	}

	void OnPress(bool pressed)
	{
		if (labDesc == null)
		{
			return;
		}
		labDesc.text = TextDataManager.GetText(desc);
		SafeGameObject.SetActiveSafe(labDesc.gameObject, pressed);
	}
}
