// Codes of the daily_quest table: awardType (RewardType) and the task types DailyTaskDataManager counts by name.
public class DailyTaskDef
{
	public enum RewardType
	{
		Gold = 1,
		Diamond = 2,
		Material = 3,
	}

	// KillEnemyOnce and GeneralSkillInOneGame are the two threshold kinds of SetTaskValue (3 and 12); the friend kinds have no rows.
	public enum TaskType
	{
		KillEnemyOnce = 3,
		GeneralSkillInOneGame = 12,
		GiveFriendSP = 14,
		RecvFriendSP = 15,
	}
}
