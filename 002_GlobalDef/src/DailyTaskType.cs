// Daily task kinds as the daily_quest table's taskType column numbers them (1-13); the task screen's "go to" picks a screen by them.
public enum DailyTaskType
{
	TaskDungeonBattle = 1,
	TaskEndlessBattle,
	TaskCopyEntranceBattle,
	TaskExpDungeon,
	TaskUpgrade,
	TaskCoinDungeon,
	TaskFortressBattle,
	TaskExpeditionBattle,
	TaskForgingEquip,
	TaskLearnSkill,
	TaskHeroRecruit,
	TaskWorldBossBattle,
	TaskBattleAreaBattle,
}
