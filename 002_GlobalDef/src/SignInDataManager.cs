/*
 * Lazily created singleton that holds the sign-in state: the last index, the reward list, and
 * whether today is signed.
 */
using UnityEngine;
using System.Collections.Generic;

public class SignInReward {
	public int itemId;
	public int type;
	public int num;
}

public class SignInDataManager {

	private static SignInDataManager instance;

	public bool showSignIn = false;
	public int lastIndex = 0;
	public int signed = 2; // 1 表示签到过， 2 表示当天没签，用2 是为了 和int 的 bool对应

	public bool signinFirstShow=true;

	public List<VitServer.Item> rewardList=null;

	private SignInDataManager()
	{
	}
	public static SignInDataManager getInstance()
	{
		if(instance==null)
		{
			instance = new SignInDataManager();
		}
		return instance;
	}
	/// <summary>
	/// Overwrites all three fields at once and stores the reward list reference as given.
	/// </summary>
	public void decode(int index,List<VitServer.Item> rewardArray,int singIned){

		lastIndex = index;
		rewardList = rewardArray;
		signed = singIned;
	}
}
