using UnityEngine;

/// <summary>
/// Greys out the widgets of a button (or gives them back their colour).
/// </summary>
public class UIWidgetColorCtrl : MonoBehaviour
{
	public void SetColor(bool gray)
	{
		foreach (UIWidget widget in GetComponentsInChildren<UIWidget>(true))
		{
			widget.color = gray ? Color.gray : Color.white;
		}
	}
}
