// Table of equipment: Resources/Data/equipment.csv.
public class StaticEquipment : csvDataParent
{
	/// <summary>
	/// Cached table, handed to Get by reference on each call.
	/// </summary>
	static StaticEquipment instance;

	public static StaticEquipment Instance()
	{
		return Get(ref instance, "Data/equipment");
	}
}
