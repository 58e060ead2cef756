/*
 * Potion whose icon, name, description and experience value are loaded from static potion data by
 * template id.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class PotionItem : BaseItem
{
	public string icon;
	public string Name;
	public string describe;
	public ObscuredInt ExpNum;
	/// <summary>
	/// Loads nothing. Callers must set templateID and then call readData.
	/// </summary>
	public PotionItem ()
	{}
	public PotionItem (int id, int num = 1)
	{
		templateID = id;
		haveNum = num;
		readData();
	}
	public override void readData ()
	{
		icon = StaticPotion.Instance().getStr(templateID,"icon");
		Name = TextDataManager.GetStrFromStaticData(StaticPotion.Instance(),templateID,"name");
		ExpNum = StaticPotion.Instance().getInt(templateID,"attribute1");
		describe = TextDataManager.GetStrFromStaticData(StaticPotion.Instance(),templateID,"description");
	}

}
