// The game's shared helpers: time stamps, item creation by reward type, icon and sprite names, save flush.
using System;
using System.Globalization;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public class GlobalFunc
{
	private static string remoteLogHost = string.Empty;

	public static void SaveData()
	{
		PlayerPrefsX.Save();
	}

	public static long getNowTimestamp()
	{
		// Whole seconds since the Unix epoch in UTC; the cast drops the fraction.
		return (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
	}

	/// <summary>
	/// Computes exactly the same value as getNowTimestamp.
	/// </summary>
	public static long getNowTimestamp2()
	{
		return (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
	}

	public static long getNowTimestampMilliseconds()
	{
		// Milliseconds since the same UTC epoch, truncated.
		return (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalMilliseconds;
	}

	// The local day, e.g. "20240131"; daily resets compare it with the stored one.
	public static string getTodayTimeStr()
	{
		return DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
	}

	public static string getDeviceID()
	{
		// Unity's per-device identifier.
		return SystemInfo.deviceUniqueIdentifier;
	}

	public static void readAccountSwitch()
	{
		HttpMsgHandler.sendAccountSwitch(ChannelMgr.GetInstance().getChannelId());
	}

	public static void InitDefaultRemoteLog()
	{
		SetRemoteLog(false, string.Empty);
	}

	public static void SetRemoteLog(bool on, string host)
	{
		GlobalData.bUseRemoteLog = on;
		// A null host is stored as an empty string, so the log line and later reads never see
		// null.
		remoteLogHost = host ?? string.Empty;
		Debug.Log("RemoteLog " + (on ? "on " + remoteLogHost : "off"));
	}

	// Reward type codes: 1 equipment, 2 material, 3 potion; other types keep only the id.
	public static BaseItem createItemByType(int type, int id)
	{
		switch (type)
		{
		case GlobalDef.UD_PRICE_TYPE_EQUIPMENT:
			// The piece starts from its template id with the other LocalEquipData values at 0.
			return new EquipmentItem(new LocalEquipData(id, 0, 0, 0));
		case GlobalDef.UD_PRICE_TYPE_MATERIAL:
			// Materials and potions are created as a single unit.
			return new EquipMatItem(id, 1);
		case GlobalDef.UD_PRICE_TYPE_POTION:
			return new PotionItem(id, 1);
		default:
			// Any other type, such as gold or a hero, becomes a bare BaseItem that carries only
			// the template id.
			BaseItem item = new BaseItem();
			item.templateID = id;
			return item;
		}
	}

	public static string GetIconByType(int type, int id)
	{
		switch (type)
		{
		case GlobalDef.UD_PRICE_TYPE_EQUIPMENT:
			return StaticEquipment.Instance().getStr(id, "icon");
		case GlobalDef.UD_PRICE_TYPE_MATERIAL:
			return StaticMaterial.Instance().getStr(id, "icon");
		case GlobalDef.UD_PRICE_TYPE_POTION:
			return StaticPotion.Instance().getStr(id, "icon");
		// The money type always shows the diamond sprite whatever the id; gold gets its icon
		// through type 8 instead.
		case GlobalDef.UD_PRICE_TYPE_MONEY:
			return AllStrings.sprDiamond;
		case GlobalDef.UD_PRICE_TYPE_GENERALHERO:
			return StaticHero.Instance().getStr(id, "icon");
		// BagType.Coin is 8, the gold reward code.
		case (int)GlobalDef.BagType.Coin:
			return AllStrings.sprGold;
		case 14:
			return "icon_vip_exp";
		case GlobalDef.UD_PRICE_TYPE_HEADDRESS:
			return StaticFashion.Instance().getStr(id, "icon");
		default:
			// Types not listed here give an empty sprite name.
			return string.Empty;
		}
	}

	// A mark such as "8折" (80% of the price) gives the price before the discount.
	public static ObscuredFloat GetOriginalPrice(ObscuredFloat cost, string markTxt)
	{
		if (!string.IsNullOrEmpty(markTxt))
		{
			// The check end > 0 needs at least one character before the mark, so a bare "折" is not
			// parsed.
			int end = markTxt.IndexOf('折');
			float rate;
			// The invariant culture always reads "7.5" with a dot; rates outside (0, 10) or text
			// that does not parse return cost unchanged.
			if (end > 0 && float.TryParse(markTxt.Substring(0, end), NumberStyles.Float, CultureInfo.InvariantCulture, out rate) && rate > 0f && rate < 10f)
			{
				// For example, cost 64 with "8折" gives ceil(640 / 8) = 80, and cost 50 with "7.5折"
				// gives ceil(66.67) = 67.
				return Mathf.Ceil(cost * 10f / rate);
			}
		}
		return cost;
	}

	public static Texture2D GetDialogPic(string name)
	{
		return Resources.Load("DialogPic/" + name) as Texture2D;
	}

	public static string GetDungeonIconByType(int type)
	{
		return "dungeon_type_" + type;
	}

	public static string GetDungeonMaterialByType(int type, ObscuredBool unlock)
	{
		// A locked dungeon adds "_lock", so type 2 locked gives "Materials/dungeon_2_lock".
		return "Materials/dungeon_" + type + (unlock ? string.Empty : "_lock");
	}

	public static string GetDungeonTextMaterialByType(int type, bool unlock)
	{
		// Uses the same lock suffix rule as the dungeon material path above.
		return "Materials/dungeon_text_" + type + (unlock ? string.Empty : "_lock");
	}

	// Quality 1 white, 2 green, 3 blue, 4 purple, 5 orange.
	public static Color GetExpeditionSkillNameColor(int quality)
	{
		switch (quality)
		{
		case 2: return new Color(0.2f, 0.8f, 0.2f);
		case 3: return new Color(0.2f, 0.5f, 1f);
		case 4: return new Color(0.7f, 0.3f, 0.9f);
		case 5: return new Color(1f, 0.6f, 0.1f);
		// Quality 1 and any value outside 2 to 5 show white.
		default: return Color.white;
		}
	}

	public static string GetIconByCamp(GlobalDef.CampType camp)
	{
		return "camp_" + (int)camp;
	}

	public static string GetIconByHeroType(GlobalDef.HeroType heroType)
	{
		return "hero_type_" + (int)heroType;
	}

	public static string GetSexFileName(int sex)
	{
		// Only 1 counts as female; every other value, 0 included, gives the male file.
		return sex == 1 ? "sex_female" : "sex_male";
	}

	public static string GetVipNumSpriteName(int level)
	{
		return "vip_num_" + level;
	}

	public static string GetVipNameSpriteName(int level)
	{
		return "vip_name_" + level;
	}

	public static string GetAchievementTypeName(int type)
	{
		// The text key is built from the type number, so type 3 reads
		// "UI_TEXT_ACHIEVEMENT_TYPE_3".
		return TextDataManager.GetText("UI_TEXT_ACHIEVEMENT_TYPE_" + type);
	}
}
