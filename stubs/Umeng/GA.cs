// Stand-in for the Umeng game analytics SDK's GA: nothing is sent; each call is recorded in Analytics.calls and logged.
namespace Umeng
{
	public static class GA
	{
		public enum PaySource
		{
			Source9 = 9
		}

		public enum BonusSource
		{
			玩家赠送 = 1,
			Source2 = 2,
			Source3 = 3,
			Source4 = 4,
			Source5 = 5,
			Source6 = 6,
			Source7 = 7,
			Source8 = 8,
			Source9 = 9,
			Source10 = 10
		}

		public static void Pay(double cash, PaySource source, double coin)
		{
			Analytics.Record("GA.Pay(" + cash + ", " + source + ", " + coin + ")");
		}

		public static void Pay(double cash, PaySource source, string item, int amount, double price)
		{
			Analytics.Record("GA.Pay(" + cash + ", " + source + ", " + item + ", " + amount + ", " + price + ")");
		}

		public static void Buy(string item, int amount, double price)
		{
			Analytics.Record("GA.Buy(" + item + ", " + amount + ", " + price + ")");
		}

		public static void Use(string item, int amount, double price)
		{
			Analytics.Record("GA.Use(" + item + ", " + amount + ", " + price + ")");
		}

		public static void Bonus(double coin, BonusSource source)
		{
			Analytics.Record("GA.Bonus(" + coin + ", " + source + ")");
		}

		public static void StartLevel(string level)
		{
			Analytics.Record("GA.StartLevel(" + level + ")");
		}

		public static void FinishLevel(string level)
		{
			Analytics.Record("GA.FinishLevel(" + level + ")");
		}

		public static void FailLevel(string level)
		{
			Analytics.Record("GA.FailLevel(" + level + ")");
		}
	}
}
