// A monster or building template: Resources/Data/monster.csv.
public class MonsterItem
{
	static csvDataParent table;

	public string resname;
	public int buildType;

	/// <summary>
	/// Each call builds a new item from the templateID row of the monster table, which Get shares
	/// through the static field.
	/// </summary>
	public static MonsterItem GetData(int templateID)
	{
		csvDataParent data = csvDataParent.Get(ref table, "Data/monster");
		MonsterItem item = new MonsterItem();
		item.resname = data.getStr(templateID, "resname");
		item.buildType = data.getInt(templateID, "buildType");
		return item;
	}
}
