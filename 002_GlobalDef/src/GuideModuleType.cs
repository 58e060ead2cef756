/// <summary>
/// Guide modules of the battle scenes (indices into GuideLocalData.module_finished).
/// </summary>
public enum GuideModuleType
{
	NORMAL = 0,
	DUNGEON_ID1 = 1,
	MWAIT_UI2 = 2,
	GUIDE_MODULE19 = 19,
}
