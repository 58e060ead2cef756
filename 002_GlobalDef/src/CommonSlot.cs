using UnityEngine;

/// <summary>
/// A slot with an icon, a number and an HP bar.
/// </summary>
public class CommonSlot : MonoBehaviour
{
	public UISprite icon;
	public UILabel num;
	public UISlider hpSlider;

	public void SetIcon(string sprName, bool makePixelPerfect = false)
	{
		if (icon == null)
		{
			return;
		}
		icon.spriteName = sprName;
		if (makePixelPerfect)
		{
			icon.MakePixelPerfect();
		}
	}

	public void SetNum(string text)
	{
		if (num != null)
		{
			num.text = text;
		}
	}

	public void SetHPSlider(float cur, float change, float max)
	{
		if (hpSlider != null && max > 0f)
		{
			hpSlider.value = Mathf.Clamp01(cur / max);
		}
	}
}
