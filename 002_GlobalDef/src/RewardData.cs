// Reward type codes the VIP screen picks atlases and stars by (the mail/VIP reward codes: 1 equipment, 5 hero, 16 general's fashion).
public class RewardData
{
	public enum TYPE
	{
		EQUIP = 1,
		HERO = 5,
		HEROUPGRADE = 16,
	}
}
