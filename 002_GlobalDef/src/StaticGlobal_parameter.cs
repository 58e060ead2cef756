// Table of global parameters: Resources/Data/global_parameter.csv.
public class StaticGlobal_parameter : csvDataParent
{
	/// <summary>
	/// Cached table, passed to Get by reference on every Instance call.
	/// </summary>
	static StaticGlobal_parameter instance;

	public static StaticGlobal_parameter Instance()
	{
		return Get(ref instance, "Data/global_parameter");
	}

	/// <summary>
	/// The row's "parameter" column read as an int.
	/// </summary>
	public int GetParam(int id)
	{
		return getInt(id, "parameter");
	}
}
