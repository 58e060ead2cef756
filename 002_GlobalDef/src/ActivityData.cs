/*
 * Keeps the player's running activity counters for charge, consume, lottery, special lottery and
 * the first-charge flag in PlayerPrefsX, and pushes each change into ActivityDataManager. Each
 * update method first asks the manager whether a matching activity is loaded. Only then does it
 * add to the stored counter, copy the total into the manager's field, and rerun the manager's
 * completion check, which also refreshes the activity notice dot.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using SimpleJson;
public class ActivityData
{
	private JsonObject obj = null;
	private ActivityData()
	{
	}

	/// <summary>
	/// Created on first call and reused afterwards; the private constructor leaves this as the only
	/// way to get an instance.
	/// </summary>
	public static ActivityData getInstance()
	{
		if (instance == null)
		{
			instance = new ActivityData();
		}

		return instance;
	}
	
	public void initActivityData()
	{
		// Zeroes all six stored counters, including growUpGift, which no other method here reads
		// or writes.
		PlayerPrefsX.SetInt("chargeNumber",0);
		PlayerPrefsX.SetInt("consumeNumber",0);
		PlayerPrefsX.SetInt("LotteryNumber",0);
		PlayerPrefsX.SetInt("growUpGift",0);
		PlayerPrefsX.SetInt("SpecialLotteryNumber",0);
		PlayerPrefsX.SetInt("FirstChargeActivity",0);
	}
	
	public void updateChargeMoney(int money)
	{
		bool isActivityCharge=ActivityDataManager.getInstance().checkChargeActivity();
		if(isActivityCharge==true)
		{
			// Adds onto the stored total: a stored 30 plus money 20 stores and mirrors 50. Nothing
			// is added while no charge activity is loaded.
			int chargeNumber=PlayerPrefsX.GetInt("chargeNumber");
			int number=chargeNumber+money;
			PlayerPrefsX.SetInt("chargeNumber",number);
			ActivityDataManager.getInstance().chargeNumber=number;
			ActivityDataManager.getInstance().checkActivityCompleted();
		}
	}
	
	public void updateConsumeMoney(int money)
	{
		bool isActivityCharge=ActivityDataManager.getInstance().checkConsumeActivity();
		if(isActivityCharge==true)
		{
			int consumeNumber=PlayerPrefsX.GetInt("consumeNumber");
			int number=consumeNumber+money;
			PlayerPrefsX.SetInt("consumeNumber",number);
			ActivityDataManager.getInstance().consumeNumber=number;
			ActivityDataManager.getInstance().checkActivityCompleted();
		}
	}
	
	public void updateLotteryNumber(int add=1)
	{
		bool isLotteryActivity=ActivityDataManager.getInstance().checkLotteryActivity();
		if(isLotteryActivity==true)
		{
			int lotteryNumber=PlayerPrefsX.GetInt("LotteryNumber");
			int number=lotteryNumber+add;
			PlayerPrefsX.SetInt("LotteryNumber",number);
			ActivityDataManager.getInstance().lotteryNumber=number;
			ActivityDataManager.getInstance().checkActivityCompleted();
		}
	}
	
	public void updateSpecialLotteryNumber(int add=1)
	{
		bool isActivity=ActivityDataManager.getInstance().checkSpecialLotteryActivity();
		if(isActivity==true)
		{
			int lotteryNumber=PlayerPrefsX.GetInt("SpecialLotteryNumber");
			int number=lotteryNumber+add;
			PlayerPrefsX.SetInt("SpecialLotteryNumber",number);
			ActivityDataManager.getInstance().specialLotteryNumber=number;
			ActivityDataManager.getInstance().checkActivityCompleted();
		}
	}
	
	public void updateEquipmentSetLotteryNumber(int add=1)
	{
	}
	
	public void updateFirstChargeActivity()
	{
		bool isActivity=ActivityDataManager.getInstance().checkFirstChargeActivity();
		if(isActivity==true)
		{
			PlayerPrefsX.SetInt("FirstChargeActivity",1);
			ActivityDataManager.getInstance().firstChargeActivity=1;
		}		
		// The completion check runs even when no first-charge activity is loaded, so the notice
		// dot is refreshed either way.
		ActivityDataManager.getInstance().checkActivityCompleted();
	}
	
	
	private static ActivityData instance = null;
}
