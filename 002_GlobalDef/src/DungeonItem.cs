// Stage settings of a dungeon, read from its StaticDungeon row.
public class DungeonItem
{
	public int energy;
	public int gamebegin_dialog;
	public int gameover_dialog;

	public static DungeonItem GetData(int id)
	{
		StaticDungeon data = StaticDungeon.Instance();
		DungeonItem item = new DungeonItem();
		item.energy = data.getInt(id, "energy");
		item.gamebegin_dialog = data.getInt(id, "gamebegin_dialog");
		item.gameover_dialog = data.getInt(id, "gameover_dialog");
		return item;
	}
}
