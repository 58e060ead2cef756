using UnityEngine;

/// <summary>
/// The notice window: shows the notices last received from the server.
/// </summary>
public class UINotice : MonoBehaviour
{
	public static bool showNotice;
	public static bool isNew = true;
	public static string noticeContent = string.Empty;
	public static string noticeTime = string.Empty;

	public UILabel labContent;

	void OnEnable()
	{
		isNew = false;
		if (labContent != null)
		{
			labContent.text = noticeContent;
		}
	}
}
