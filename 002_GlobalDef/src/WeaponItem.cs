/// <summary>
/// Item type that adds nothing to the base item.
/// </summary>
public class WeaponItem:BaseItem
{
	public WeaponItem ()
	{
	}
}
