using UnityEngine;

public class UIBattleArcadePanel : UIBattlePanel
{
	public UIArcadeScore prbScore;

	public UIArcadeFinished pnlFinished;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	/// <summary>
	/// Hides the win panel before the statistics panel opens over it.
	/// </summary>
	public void BtnToStatistics()
	{
		SafeGameObject.SetActiveSafe(pnlFinishWin.gameObject, false);
		pnlFinished.Show();
	}


	public void BtnToNextLevel()
	{
		// Takes the next stage to be curDungeonId + 1. The id is stored before SetData reads it.
		LevelData.curDungeonId = LevelData.curDungeonId + 1;
        LevelData.SetData(LevelData.curDungeonId, 1);
		SceneCtrl.ToGame();
	}
}
