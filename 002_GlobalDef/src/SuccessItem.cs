/// <summary>
/// One line of the success pop-up: icon sprite, name and count; type picks the atlas
/// (UIBuySuccess.atlasArr is indexed by it).
/// </summary>
public class SuccessItem
{
	public enum AtlasType
	{
		Default,
		Equipment,
		Hero,
		MainCity,
		RankUI,
	}

	public string icon;
	public string name;
	public int count;
	public AtlasType type;

	public SuccessItem(string icon, string name, int count, AtlasType type = AtlasType.Default)
	{
		this.icon = icon;
		this.name = name;
		this.count = count;
		this.type = type;
	}
}
