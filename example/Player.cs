// The player's taps: what a person would press on each screen, once the screen is ready for it.
using UnityEngine;

public class Player
{
	public bool Done;

	string tapped;

	public void Play()
	{
		string scene = Application.loadedLevelName;
		if (scene == "Menu" && !string.IsNullOrEmpty(UserData.instance.token))
			TapOnce(scene, "LoginUI/EnterGame");
		else if (scene == "DemoMainScene" && UIDungeonMap3D.instance != null && TapOnce(scene, "Map"))
			UIDungeonMap3D.instance.OnClickDungeon(StaticDungeon.Instance().allID[0]);
		else if (scene == "DemoMainScene" && GameObject.Find("UI Root/DungeonInfo") != null)
			TapOnce("DungeonInfo", "UI Root/DungeonInfo/Fight");
	}

	// One tap a screen: the first time it is seen ready.
	bool TapOnce(string screen, string path)
	{
		if (tapped == screen)
			return false;
		tapped = screen;
		if (path == "Map")
		{
			Debug.Log("player taps the first stage on the map");
			return true;
		}
		return Tap(path);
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
