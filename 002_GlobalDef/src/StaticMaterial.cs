// Table of materials: Resources/Data/material.csv.
public class StaticMaterial : csvDataParent
{
	/// <summary>
	/// Passed by ref to Get, so Get can store the table here.
	/// </summary>
	static StaticMaterial instance;

	public static StaticMaterial Instance()
	{
		return Get(ref instance, "Data/material");
	}
}
