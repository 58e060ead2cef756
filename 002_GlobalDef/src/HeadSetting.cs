using System.Collections.Generic;

/// <summary>
/// The player's own head icon and frame. Ids: 1 + VIP level for the default icons, 1001 + VIP
/// level for the default frames, a hero template id for that hero's head; the sprite is "head_" + id.
/// </summary>
public class HeadSetting
{
	public static readonly HeadSetting instance = new HeadSetting();

	private const int ICON_BASE = 1;
	private const int FRAME_BASE = 1001;

	public int myHeadIconId;
	public int myHeadFrameId;
	// Icons and frames the player may choose from.
	public List<int> gotIconList = new List<int>();
	public List<int> gotFrameList = new List<int>();

	private static string Key(GlobalDef.UserPro pro)
	{
		return UserDataDef.UserProName[(int)pro];
	}

	public static int GetDefaultIconByVipLevel(int vipLevel)
	{
		return ICON_BASE + vipLevel;
	}

	/// <summary>
	/// withoutVip gives the plain frame whatever the level.
	/// </summary>
	public static int GetDefaultFrameByVipLevel(int vipLevel, bool withoutVip)
	{
		return FRAME_BASE + (withoutVip ? 0 : vipLevel);
	}

	public static string GetSpriteName(int id)
	{
		return "head_" + id;
	}

	public string GetMyHeadIconSpriteName()
	{
		return GetSpriteName(myHeadIconId);
	}

	public void InitData()
	{
		int vipLevel = (int)UserData.instance.vipLevel;
		myHeadIconId = GetDefaultIconByVipLevel(vipLevel);
		myHeadFrameId = GetDefaultFrameByVipLevel(vipLevel, false);
		UpdateGotList();
	}

	public void ReadData()
	{
		myHeadIconId = PlayerPrefsX.GetInt(Key(GlobalDef.UserPro.PRO_HEAD_ICON_ID));
		myHeadFrameId = PlayerPrefsX.GetInt(Key(GlobalDef.UserPro.PRO_HEAD_FRAME_ID));
		int vipLevel = (int)UserData.instance.vipLevel;
		if (myHeadIconId <= 0)
		{
			myHeadIconId = GetDefaultIconByVipLevel(vipLevel);
		}
		if (myHeadFrameId <= 0)
		{
			myHeadFrameId = GetDefaultFrameByVipLevel(vipLevel, false);
		}
		UpdateGotList();
	}

	public void SaveData(bool bSave)
	{
		PlayerPrefsX.SetInt(Key(GlobalDef.UserPro.PRO_HEAD_ICON_ID), myHeadIconId);
		PlayerPrefsX.SetInt(Key(GlobalDef.UserPro.PRO_HEAD_FRAME_ID), myHeadFrameId);
		if (bSave)
		{
			PlayerPrefsX.Save();
		}
	}

	/// <summary>
	/// The default icons and frames up to the current VIP level, and the heads of the heroes owned.
	/// </summary>
	public void UpdateGotList()
	{
		int vipLevel = (int)UserData.instance.vipLevel;
		gotIconList.Clear();
		gotFrameList.Clear();
		for (int i = 0; i <= vipLevel; i++)
		{
			gotIconList.Add(GetDefaultIconByVipLevel(i));
			gotFrameList.Add(GetDefaultFrameByVipLevel(i, false));
		}
		HeroManager heroes = HeroManager.instance;
		gotIconList.Add(heroes.getMainHero().templateID);
		for (int i = 0; i < heroes.getGeneralCount(); i++)
		{
			HeroData hero = heroes.getGeneralHeroByIdx(i);
			if (hero != null && !gotIconList.Contains(hero.templateID))
			{
				gotIconList.Add(hero.templateID);
			}
		}
	}
}
