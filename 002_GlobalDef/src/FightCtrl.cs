// Battle-side constants shared with the menu.
public class FightCtrl
{
	// Kinds of lottery that can be drawn for free; the value is also the menu's new-message slot.
	public enum ActiveLotteryType { TYPE_EQUIP = 1, TYPE_GENERAL = 2 }
}
