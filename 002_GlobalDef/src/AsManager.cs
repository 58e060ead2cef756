// The Aisi (i4) payment SDK: the game server makes the order, the Java SDK plug-in pays it, the server checks it; only a confirmed order is delivered.
using UnityEngine;

public class AsManager
{
	public static readonly AsManager instance = new AsManager();

	string pendingOrder = string.Empty;

	public static void InitSDK()
	{
		CallJava("InitAsSDK");
	}

	static void CallJava(string method, params object[] args)
	{
		AndroidJavaClass jc = new AndroidJavaClass(ChannelMgr.GetInstance().packageName + ".Game");
		AndroidJavaObject obj = jc.GetStatic<AndroidJavaObject>("game");
		obj.Call(method, args);
	}

	// The server's order for the purchase in hand goes to the SDK to be paid.
	public void OnGetOrder(string order)
	{
		pendingOrder = order;
		ShopItem item = ShopManager.instance.GetItem(ShopManager.instance.currentPayId);
		float price = item == null ? 0 : (float)item.cost;
		CallJava("AsPay", order, ShopManager.instance.currentPayId.ToString(), price);
	}

	public void OnGetOrderTimeout()
	{
		Fail();
	}

	public void CheckPaySucceed(string order)
	{
		if (order != pendingOrder || string.IsNullOrEmpty(order))
		{
			return;
		}
		pendingOrder = string.Empty;
		ShopManager.instance.BuySuccess(ShopManager.instance.currentPayId);
	}

	public void CheckPayFailed(string order)
	{
		Fail();
	}

	public void CheckPayTimeout()
	{
		Fail();
	}

	void Fail()
	{
		pendingOrder = string.Empty;
		ShopManager.instance.BuyFail(ShopManager.instance.currentPayId);
	}
}
