// The game's save store: values and arrays kept through ObscuredPrefs (encrypted with its current crypto key) over the engine's PlayerPrefs.
using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public class PlayerPrefsX
{
	public static bool hasKey(string key)
	{
		return ObscuredPrefs.HasKey(key);
	}

	public static void DeleteKey(string key)
	{
		ObscuredPrefs.DeleteKey(key);
	}

	public static void DeleteAll()
	{
		// DeleteAll and Save go straight to the engine's PlayerPrefs rather than ObscuredPrefs.
		PlayerPrefs.DeleteAll();
	}

	public static void Save()
	{
		PlayerPrefs.Save();
	}

	public static void SetInt(string key, int value)
	{
		ObscuredPrefs.SetInt(key, value);
	}

	public static int GetInt(string key)
	{
		// Missing keys read as 0, 0f, false or the empty string.
		return ObscuredPrefs.GetInt(key, 0);
	}

	public static void SetFloat(string key, float value)
	{
		ObscuredPrefs.SetFloat(key, value);
	}

	public static float GetFloat(string key)
	{
		return ObscuredPrefs.GetFloat(key, 0f);
	}

	public static void SetBool(string key, bool value)
	{
		ObscuredPrefs.SetBool(key, value);
	}

	public static bool GetBool(string key)
	{
		return ObscuredPrefs.GetBool(key, false);
	}

	public static void SetString(string key, string value)
	{
		ObscuredPrefs.SetString(key, value);
	}

	public static string GetString(string key)
	{
		return ObscuredPrefs.GetString(key, string.Empty);
	}

	public static string GetString(string key, string defaultValue)
	{
		return ObscuredPrefs.GetString(key, defaultValue);
	}

	// Arrays are stored as one string: the items joined by ','.
	public static void SetIntArray(string key, int[] value)
	{
		string[] items = new string[value.Length];
		for (int i = 0; i < value.Length; i++)
		{
			// Invariant culture keeps the text the same under every device locale. An empty array
			// saves an empty string, which reads back as an empty array.
			items[i] = value[i].ToString(CultureInfo.InvariantCulture);
		}
		// The joined string goes through SetString, so it is kept like any other obscured value.
		SetString(key, string.Join(",", items));
	}

	public static void SetIntArray(string key, ObscuredInt[] value)
	{
		SetIntArray(key, Array.ConvertAll(value, v => (int)v));
	}

	public static int[] GetIntArray(string key)
	{
		string text = GetString(key, string.Empty);
		if (text.Length == 0)
		{
			return new int[0];
		}
		string[] items = text.Split(',');
		int[] result = new int[items.Length];
		for (int i = 0; i < items.Length; i++)
		{
			// An entry that does not parse becomes 0, so "3,x,5" reads as [3, 0, 5].
			int.TryParse(items[i], NumberStyles.Integer, CultureInfo.InvariantCulture, out result[i]);
		}
		return result;
	}

	public static ObscuredInt[] GetIntArrayObs(string key)
	{
		return Array.ConvertAll(GetIntArray(key), v => (ObscuredInt)v);
	}

	public static void SetBoolArray(string key, bool[] value)
	{
		// Bools are stored as 1 and 0, and any nonzero value reads back as true.
		SetIntArray(key, Array.ConvertAll(value, v => v ? 1 : 0));
	}

	public static bool[] GetBoolArray(string key)
	{
		return Array.ConvertAll(GetIntArray(key), v => v != 0);
	}

	// Each string is base64-encoded, after a leading count, so any text survives the join.
	public static void SetStringArray(string key, string[] value)
	{
		// The first item is the count. Base64 has no commas and null is saved as an empty string,
		// so ["a,b"] is stored as "1,YSxi".
		string[] items = new string[value.Length + 1];
		items[0] = value.Length.ToString(CultureInfo.InvariantCulture);
		for (int i = 0; i < value.Length; i++)
		{
			items[i + 1] = Convert.ToBase64String(Encoding.UTF8.GetBytes(value[i] ?? string.Empty));
		}
		SetString(key, string.Join(",", items));
	}

	public static string[] GetStringArray(string key)
	{
		string[] items = GetString(key, string.Empty).Split(',');
		int count;
		// A missing key, a non-numeric head or a count that disagrees with the number of items
		// yields an empty array.
		if (!int.TryParse(items[0], out count) || count != items.Length - 1)
		{
			return new string[0];
		}
		string[] result = new string[count];
		for (int i = 0; i < count; i++)
		{
			result[i] = Encoding.UTF8.GetString(Convert.FromBase64String(items[i + 1]));
		}
		return result;
	}

	public static string Md5Sum(string text)
	{
		// The result is the 32-character lowercase hex of the MD5 hash of the text's UTF-8 bytes.
		byte[] hash = MD5.HashData(Encoding.UTF8.GetBytes(text));
		return Convert.ToHexString(hash).ToLowerInvariant();
	}
}
