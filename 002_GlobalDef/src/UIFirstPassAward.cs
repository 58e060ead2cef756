using UnityEngine;

// First-clear reward tag shown under a stage icon on the dungeon map.
public class UIFirstPassAward : MonoBehaviour
{
	public UILabel label;

	public void SetText(string text)
	{
		if (label)
		{
			label.text = text;
		}
	}
}
