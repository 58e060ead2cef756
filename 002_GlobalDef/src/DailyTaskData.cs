// One row of the daily_quest table.
public class DailyTaskData
{
	/// <summary>
	/// Key of this task's row in the daily_quest table.
	/// </summary>
	public int templateID;
	public int level;
	public int taskType;
	public int taskValue;
	public string name;
	public string decribe;
	public int awardType;
	public int awardID;
	public int awardNum;
	public int exp;

	/// <summary>
	/// Fills every field from the daily_quest row of templateID in DailyTaskDataManager.staticData;
	/// the id itself is kept as given.
	/// </summary>
	public void parseData(int templateID)
	{
		csvDataParent data = DailyTaskDataManager.staticData;
		this.templateID = templateID;
		level = data.getInt(templateID, "level");
		taskType = data.getInt(templateID, "taskType");
		taskValue = data.getInt(templateID, "taskValue");
		name = data.getStr(templateID, "name");
		decribe = data.getStr(templateID, "decribe");
		awardType = data.getInt(templateID, "awardType");
		awardID = data.getInt(templateID, "awardID");
		awardNum = data.getInt(templateID, "awardNum");
		exp = data.getInt(templateID, "exp");
	}

	/// <summary>
	/// Gold and Diamond get the currency icons; every other award type, Material included, falls
	/// back to the same default sprite.
	/// </summary>
	public static string GetAwardSpriteNameByType(int awardType)
	{
		switch (awardType)
		{
		case (int)DailyTaskDef.RewardType.Gold:
			return "ui_mon_yinliang1";
		case (int)DailyTaskDef.RewardType.Diamond:
			return "ui_mon_yuanbao1";
		default:
			return "duanzaoshi_04";
		}
	}
}
