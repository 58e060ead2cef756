using UnityEngine;

/// <summary>
/// Small text helpers for NGUI labels.
/// </summary>
public class UITools
{
	/// <summary>
	/// NGUI colour markup: [rrggbb]text[-].
	/// </summary>
	public static string AddColorToText(Color color, string text)
	{
		int r = Mathf.RoundToInt(Mathf.Clamp01(color.r) * 255f);
		int g = Mathf.RoundToInt(Mathf.Clamp01(color.g) * 255f);
		int b = Mathf.RoundToInt(Mathf.Clamp01(color.b) * 255f);
		return string.Format("[{0:X2}{1:X2}{2:X2}]{3}[-]", r, g, b, text);
	}
}
