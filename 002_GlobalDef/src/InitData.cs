// The new player's starting profile: currencies, main hero equipment, companion draw and skills.
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

public class InitData
{
	private static InitData data;

	public ObscuredInt initGold = 5000;
	public ObscuredInt initDiamond = 100;
	public int[] initEquipment = { 650001, 650201, 650202, 650203, 650204, 650205 };
	// One of the first five is drawn as the starting companion; 0 gives none.
	public List<int> initGeneral = new List<int> { 100002, 100003, 100004, 100002, 100003 };
	public int initSkill_1 = 400102;
	public int initSkill_2 = 400105;

	public static InitData instance()
	{
		if (data == null)
		{
			data = new InitData();
		}
		return data;
	}
}
