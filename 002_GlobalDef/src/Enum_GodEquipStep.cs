// Steps of the god-equipment trial logged by GuideLocalData.writeGodEquipBI (2 bought one, 3 bought six, 4 closed the shop).
public enum Enum_GodEquipStep
{
	tryFirst,
	returnFirst,
}
