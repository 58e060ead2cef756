// How a shop item is paid: the shop table's price_type column (1 money, 2 diamonds, 3 gold); the last three are the third-party payment ways.
public enum CostType
{
	None = 0,
	Money = 1,
	Diamond = 2,
	Gold = 3,
	Thirdparty = 4,
	Alipay = 5,
	Wechatpay = 6,
}
