// What a dungeon gives the first time it is cleared (its first_* columns in dungeon.csv); contentTxt "0" means none.
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// parseData fills every field from one dungeon row; gold and diamond are anti-cheat ObscuredInt
/// values, so they are kept obscured in memory.
/// </summary>
public class FirstPassAward
{
	public string contentTxt;
	public ObscuredInt gold;
	public ObscuredInt diamond;
	public int equipmentID;
	public int equipmentNum;
	public int medicineID;
	public int medicineNum;
	public int meterialID;
	public int meterialNum;
	public int generalID;
	public int generalNum;

	/// <summary>
	/// Each ID and Num pair reads a first_X and first_X_num column; meterialID and meterialNum read
	/// first_material and first_material_num.
	/// </summary>
	public void parseData(int dungeonID)
	{
		StaticDungeon data = StaticDungeon.Instance();
		contentTxt = data.getStr(dungeonID, "first_award");
		gold = data.getInt(dungeonID, "first_gold");
		diamond = data.getInt(dungeonID, "first_diamond");
		equipmentID = data.getInt(dungeonID, "first_equip");
		equipmentNum = data.getInt(dungeonID, "first_equip_num");
		medicineID = data.getInt(dungeonID, "first_medicine");
		medicineNum = data.getInt(dungeonID, "first_medicine_num");
		meterialID = data.getInt(dungeonID, "first_material");
		meterialNum = data.getInt(dungeonID, "first_material_num");
		generalID = data.getInt(dungeonID, "first_general");
		generalNum = data.getInt(dungeonID, "first_general_num");
	}
}
