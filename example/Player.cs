// The player's taps: what a person would press on each screen, once the screen is ready for it.
using UnityEngine;

public class Player
{
	public bool Done;

	public void Play()
	{
		if (Application.loadedLevelName == "Menu" && !string.IsNullOrEmpty(UserData.instance.token))
			Tap("LoginUI/EnterGame");
	}

	static bool Tap(string path)
	{
		GameObject button = GameObject.Find(path);
		if (button == null)
			return false;
		Debug.Log("player taps " + path);
		button.SendMessage("OnClick");
		return true;
	}
}
