// Kind of a server gift bag (Gift.type): items granted on purchase, or the level gift that pays out by level.
public enum GiftBagType
{
	ItemBonus = 0,
	LevelGift = 1,
}
