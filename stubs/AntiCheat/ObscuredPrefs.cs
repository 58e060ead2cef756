// Stand-in for Anti-Cheat Toolkit's ObscuredPrefs: PlayerPrefs whose values are encrypted with the current crypto key.
using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

namespace CodeStage.AntiCheat.ObscuredTypes
{
	public static class ObscuredPrefs
	{
		static string cryptoKey = "e806f6";

		// Values written afterwards are encrypted with this key; values written under another key read back as the default.
		public static void SetNewCryptoKey(string newKey)
		{
			cryptoKey = newKey ?? string.Empty;
		}

		public static void SetInt(string key, int value) { Write(key, value.ToString(CultureInfo.InvariantCulture)); }
		public static int GetInt(string key, int defaultValue = 0)
		{
			int value;
			string text = Read(key);
			return text != null && int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
		}

		public static void SetFloat(string key, float value) { Write(key, value.ToString(CultureInfo.InvariantCulture)); }
		public static float GetFloat(string key, float defaultValue = 0f)
		{
			float value;
			string text = Read(key);
			return text != null && float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
		}

		public static void SetBool(string key, bool value) { Write(key, value ? "1" : "0"); }
		public static bool GetBool(string key, bool defaultValue = false)
		{
			string text = Read(key);
			return text != null ? text == "1" : defaultValue;
		}

		public static void SetString(string key, string value) { Write(key, value ?? string.Empty); }
		public static string GetString(string key, string defaultValue = "")
		{
			return Read(key) ?? defaultValue;
		}

		public static bool HasKey(string key) { return PlayerPrefs.HasKey(PrefsName(key)); }
		public static void DeleteKey(string key) { PlayerPrefs.DeleteKey(PrefsName(key)); }

		// The PlayerPrefs entry is named by a hash of the key name alone.
		static string PrefsName(string key)
		{
			return Hash("name:" + key);
		}

		// Stored as base64(plain XOR crypto key) + ':' + a check hash of crypto key, key name and plain text.
		static void Write(string key, string plain)
		{
			byte[] data = Crypt(Encoding.UTF8.GetBytes(plain));
			PlayerPrefs.SetString(PrefsName(key), Convert.ToBase64String(data) + ":" + Hash(cryptoKey + "\n" + key + "\n" + plain));
		}

		// The plain text, or null when the entry is missing or was written under another crypto key.
		static string Read(string key)
		{
			string name = PrefsName(key);
			if (!PlayerPrefs.HasKey(name))
				return null;
			string stored = PlayerPrefs.GetString(name, string.Empty);
			int colon = stored.IndexOf(':');
			if (colon < 0)
				return null;
			try
			{
				string plain = Encoding.UTF8.GetString(Crypt(Convert.FromBase64String(stored.Substring(0, colon))));
				return Hash(cryptoKey + "\n" + key + "\n" + plain) == stored.Substring(colon + 1) ? plain : null;
			}
			catch (FormatException)
			{
				return null;
			}
		}

		static byte[] Crypt(byte[] data)
		{
			byte[] key = SHA256.HashData(Encoding.UTF8.GetBytes(cryptoKey));
			for (int i = 0; i < data.Length; i++)
				data[i] ^= key[i % key.Length];
			return data;
		}

		static string Hash(string text)
		{
			return Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(text))).Substring(0, 16);
		}
	}
}
