// Stamina limits and the price of a stamina purchase; UserData.UpdateStaminaInfo sets the limits by level and VIP.
using CodeStage.AntiCheat.ObscuredTypes;

public class StaminaInfo
{
	public int maxLimit;
	public int boughtCountLimit;
	public int price = 50;
	public ObscuredInt staminaCountByOnce = 60;
	public float durationTime;
}
