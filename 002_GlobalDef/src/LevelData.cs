// The level being played: its dungeon id and level type (dungeon table column level_type), and whether it is a PVP fight.
public class LevelData
{
	public static int curDungeonId;
	public static int dianumIndex = 1;
	public static bool isInGame;
	public static bool IsPVPMode;
	public static GlobalDef.LevelType levelType = GlobalDef.LevelType.Normal;

	public static void SetData(int dungeonId, int dianumIndex)
	{
		curDungeonId = dungeonId;
		LevelData.dianumIndex = dianumIndex;
		levelType = (GlobalDef.LevelType)StaticDungeon.Instance().getInt(dungeonId, "level_type");
		IsPVPMode = levelType == GlobalDef.LevelType.Arena || levelType == GlobalDef.LevelType.Plunder;
	}

	public static void ResetLevelType()
	{
		levelType = GlobalDef.LevelType.Normal;
		IsPVPMode = false;
		isInGame = false;
	}
}
