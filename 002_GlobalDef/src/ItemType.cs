// Bag types by their reward code, as BagManager.saveByType takes them (1 equipment).
public static class ItemType
{
	public const int Equip = 1;
}
