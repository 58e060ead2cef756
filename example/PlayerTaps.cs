// The player's taps: what a person would press on each screen, once the screen is ready for it.
using UnityEngine;

public class PlayerTaps
{
	public bool Done;

	const string BattleUI = "UI Root/Camera/UIBattleManager/PVE/";
	string tapped;
	public int battles;

	public void Play()
	{
		string scene = Application.loadedLevelName;
		if (scene == "Menu" && !string.IsNullOrEmpty(UserData.instance.token))
			TapOnce(scene, "LoginUI/EnterGame");
		else if (scene == "DemoMainScene" && battles == 2)
			Done = true;
		else if (scene == "DemoMainScene" && MapReady() && TapOnce(scene + battles, "Map"))
			UIDungeonMap3D.instance.OnClickDungeon(StaticDungeon.Instance().allID[0]);
		else if (scene == "DemoMainScene" && GameObject.Find("UI Root/DungeonInfo") != null)
			TapOnce("DungeonInfo" + battles, "UI Root/DungeonInfo/Fight");
		else if (scene == "Game")
			Fight();
	}

	// The map has built its stage icons once they know the stage info window.
	static bool MapReady()
	{
		if (UIDungeonMap3D.instance == null)
			return false;
		Transform stage = UIDungeonMap3D.instance.m_root.Find(StaticDungeon.Instance().allID[0].ToString());
		return stage != null && stage.GetComponent<Icon_Stage>().uiInfo != null;
	}

	// Starts the fight, touches the ground at the nearest enemy until the level ends, taps through the
	// closing dialog, then leaves for the main city.
	void Fight()
	{
		if (GameObject.Find(BattleUI + "AchievementTip/Begin") != null && TapOnce("Goals" + battles, BattleUI + "AchievementTip/Begin"))
		{
			// The player plays with the on-screen stick (the input mode setting 1).
			LocalInt<LocalData29, ED_29>.instance.SetData(ED_29.InputMode, 1);
		}
		DialogManager dialog = Object.FindObjectOfType(typeof(DialogManager)) as DialogManager;
		if (dialog != null && dialog.pnlDialog.gameObject.activeInHierarchy && Time.frameCount % 10 == 0)
			dialog.pnlDialog.gameObject.SendMessage("OnClick");
		foreach (string end in new[] { "FinishWin", "FinishLose" })
		{
			if (GameObject.Find(BattleUI + end + "/Exit") != null && TapOnce("End" + battles, BattleUI + end + "/Exit"))
			{
				Debug.Log("battle over: " + (GameCtrl.instance.isWin ? "won" : "lost") + ", gold " + UserData.instance.gold
					+ ", stars of " + LevelData.curDungeonId + ": " + (int)DungeonDataManager.GetStaticData(LevelData.curDungeonId).star);
				battles++;
				return;
			}
		}
		MyPlayer hero = ObjectManager.myPlayer;
		if (hero == null || hero.IsDead() || Time.frameCount % 5 != 0)
			return;
		Enemy nearest = null;
		foreach (Enemy e in EnemyCtrl.instance.GetExistingEnemies())
		{
			if (e != null && !e.IsDead() && (nearest == null || Vector3.Distance(e.transform.position, hero.transform.position) < Vector3.Distance(nearest.transform.position, hero.transform.position)))
				nearest = e;
		}
		// Out of reach, the player pushes the stick toward the enemy; in reach, lets go and the hero strikes.
		GameObject stick = GameObject.Find("UI Root/Camera/UIBattleManager/JoyStick");
		stick.SendMessage("OnPress", false);
		Vector3 way = nearest != null ? nearest.transform.position - hero.transform.position : Vector3.zero;
		way.y = 0;
		if (way.magnitude > hero.GetAtkDis())
			stick.SendMessage("OnDrag", new Vector2(way.x, way.z).normalized * stick.GetComponent<UIJoyStick>().radius);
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
