// The game's scene changes: every change goes through the LoadingBar scene to the target named in UserData.
using UnityEngine;

public class SceneCtrl
{
	public const string SCENE_LOADING = "LoadingBar";
	public const string SCENE_GAME = "Game";
	public const string SCENE_MAIN = "DemoMainScene";

	private static void LoadThroughLoading(string sceneName)
	{
		Time.timeScale = 1f;
		UserData.instance.redirectSceneName = sceneName;
		Application.LoadLevel(SCENE_LOADING);
	}

	// The level set in LevelData.
	public static void ToGame()
	{
		LoadThroughLoading(SCENE_GAME);
	}

	public static void ToMenu()
	{
		LevelData.ResetLevelType();
		LoadThroughLoading(SCENE_MAIN);
	}

	// The arena fight against the opponent PVPManager holds.
	public static void ToPVP()
	{
		LevelData.SetData(GlobalData.PVP_DUNGEON_ID, 1);
		LevelData.levelType = GlobalDef.LevelType.Arena;
		LevelData.IsPVPMode = true;
		ToGame();
	}

	// The plunder fight against the player PVPManager picked.
	public static void ToPlunder()
	{
		LevelData.SetData(GlobalData.PVP_DUNGEON_ID, 1);
		LevelData.levelType = GlobalDef.LevelType.Plunder;
		LevelData.IsPVPMode = true;
		ToGame();
	}
}
