// What a shop item gives; the values are ShopManager.ListType's, since the shop lists are keyed by them.
public enum ShopItemType
{
	None = -1,
	Diamond = 0,
	GiftBag = 1,
	Gold = 2,
	Weapon = 3,
	Material = 4,
	GodGeneral = 5,
	Fashion = 6,
}
