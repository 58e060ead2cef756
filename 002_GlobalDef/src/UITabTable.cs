using UnityEngine;

/// <summary>
/// A row of tabs whose captions are set by index.
/// </summary>
public class UITabTable : MonoBehaviour
{
	public UILabel[] tabLabels = new UILabel[0];

	public void SetTabText(int n, string text)
	{
		if (n >= 0 && n < tabLabels.Length && tabLabels[n] != null)
		{
			tabLabels[n].text = text;
		}
	}
}
