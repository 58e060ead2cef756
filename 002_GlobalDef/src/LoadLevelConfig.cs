// Loads the level config of the dungeon about to be played, and its monsters' prefabs, while the loading screen runs.
using UnityEngine;

public class LoadLevelConfig
{
	public static LevelFlowCtrl.LevelConfig config;

	public static void Init()
	{
		config = null;
	}

	public static void LoadConfig()
	{
		config = LevelFlowCtrl.LevelConfig.Load(LevelData.curDungeonId);
		foreach (CreateEnemyParams cp in config.waves)
		{
			Resources.Load("Prefab/Monster/" + MonsterItem.GetData(cp.id).resname);
		}
	}
}
