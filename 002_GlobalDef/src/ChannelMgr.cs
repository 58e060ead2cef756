// The game's release channel: version, package and channel id, and the questions asked about the channel (the default channel: no operator store, no channel SDK).
using System.Collections.Generic;

public class ChannelMgr
{
	public const string DEFAULT_CHANNEL = "default";

	// The Xiaomi store's own IAP codes, keyed by the cocospay code.
	public class XiaomiIap
	{
		public string cmId = string.Empty;
		public string ctId = string.Empty;
		public string cuId = string.Empty;
	}

	public static Dictionary<string, XiaomiIap> XiaomiIapDic = new Dictionary<string, XiaomiIap>();

	private static ChannelMgr instance;

	public string versionName = "1.0.0";
	public string packageName = "com.coco.wlsswz";
	private string channelId = DEFAULT_CHANNEL;

	public static ChannelMgr GetInstance()
	{
		if (instance == null)
		{
			instance = new ChannelMgr();
		}
		return instance;
	}

	public void init()
	{
		if (string.IsNullOrEmpty(channelId))
		{
			channelId = DEFAULT_CHANNEL;
		}
	}

	public string getChannelId()
	{
		return channelId;
	}

	public void setChannelId(string id)
	{
		channelId = string.IsNullOrEmpty(id) ? DEFAULT_CHANNEL : id;
	}

	// China Mobile, China Telecom, Xiaomi and Baidu builds carry their own stores and SDKs.
	public bool IsCM()
	{
		return channelId == "cm";
	}

	public bool IsCT()
	{
		return channelId == "ct";
	}

	public bool IsXiaomi()
	{
		return channelId == "xiaomi";
	}

	public bool isBaidu()
	{
		return channelId == "baidu";
	}

	// Operator (carrier) builds.
	public bool isYunYingShang()
	{
		return IsCM() || IsCT();
	}

	public bool isNormalChannel()
	{
		return !isYunYingShang();
	}

	public bool isLogPayResultChannel()
	{
		return isYunYingShang() || IsXiaomi();
	}
}
