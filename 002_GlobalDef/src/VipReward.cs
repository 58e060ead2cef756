// One reward of a VIP level (vip table columns reward/type/num).
public class VipReward
{
	public int item;
	public int type;
	public int number;
}
