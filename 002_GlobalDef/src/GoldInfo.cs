// Limits of buying gold with diamonds; UserData.UpdateStaminaInfo sets them by VIP level.
public class GoldInfo
{
	public int boughtCountLimit;
}
