// A forge material in the material bag: its material.csv row; selfExp is the enhance experience one unit gives.
public class EquipMatItem : BaseItem
{
	public string icon;
	public string name;
	public int selfExp;

	public EquipMatItem()
	{
	}

	public EquipMatItem(int id, int num)
	{
		templateID = id;
		haveNum = num;
		readData();
	}

	public override void readData()
	{
		icon = StaticMaterial.Instance().getStr(templateID, "icon");
		name = TextDataManager.GetStrFromStaticData(StaticMaterial.Instance(), templateID, "name");
		selfExp = StaticMaterial.Instance().getInt(templateID, "exp");
	}
}
