// Stand-in for Unity's PlayerPrefs: kept in memory, loaded lazily from StandIn.Host.PrefsFile, written on Save().
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using StandIn;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static readonly object s_lock = new object();
		static Dictionary<string, object> s_data;

		static Dictionary<string, object> Data
		{
			get
			{
				if (s_data != null) return s_data;
				s_data = new Dictionary<string, object>();
				try
				{
					if (File.Exists(Host.PrefsFile))
						using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(Host.PrefsFile)))
						{
							JsonElement root = doc.RootElement, e;
							if (root.TryGetProperty("ints", out e)) foreach (JsonProperty p in e.EnumerateObject()) s_data[p.Name] = p.Value.GetInt32();
							if (root.TryGetProperty("floats", out e)) foreach (JsonProperty p in e.EnumerateObject()) s_data[p.Name] = p.Value.GetSingle();
							if (root.TryGetProperty("strings", out e)) foreach (JsonProperty p in e.EnumerateObject()) s_data[p.Name] = p.Value.GetString();
						}
				}
				catch (System.Exception ex) { Debug.LogWarning("PlayerPrefs: could not read " + Host.PrefsFile + ": " + ex.Message); }
				return s_data;
			}
		}
		internal static void Unload() { lock (s_lock) s_data = null; }

		static T Get<T>(string key, T defaultValue)
		{
			lock (s_lock) { object v; return Data.TryGetValue(key, out v) && v is T ? (T)v : defaultValue; }
		}
		static void Set(string key, object value) { lock (s_lock) Data[key] = value; }

		public static int GetInt(string key) { return Get(key, 0); }
		public static int GetInt(string key, int defaultValue) { return Get(key, defaultValue); }
		public static float GetFloat(string key) { return Get(key, 0f); }
		public static float GetFloat(string key, float defaultValue) { return Get(key, defaultValue); }
		public static string GetString(string key) { return Get(key, ""); }
		public static string GetString(string key, string defaultValue) { return Get(key, defaultValue); }
		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetFloat(string key, float value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value ?? ""); }
		public static bool HasKey(string key) { lock (s_lock) return Data.ContainsKey(key); }
		public static void DeleteKey(string key) { lock (s_lock) Data.Remove(key); }
		public static void DeleteAll() { lock (s_lock) Data.Clear(); }

		/// <summary>
		/// Preferences reach the file only when Save is called, whereas Unity also writes them when
		/// the application quits.
		/// </summary>
		public static void Save()
		{
			lock (s_lock)
			{
				if (s_data == null) return;
				string dir = Path.GetDirectoryName(Path.GetFullPath(Host.PrefsFile));
				Directory.CreateDirectory(dir);
				using (FileStream fs = File.Create(Host.PrefsFile))
				using (Utf8JsonWriter w = new Utf8JsonWriter(fs, new JsonWriterOptions { Indented = true }))
				{
					w.WriteStartObject();
					foreach (string section in new[] { "ints", "floats", "strings" })
					{
						w.WriteStartObject(section);
						foreach (KeyValuePair<string, object> kv in s_data)
						{
							if (section == "ints" && kv.Value is int) w.WriteNumber(kv.Key, (int)kv.Value);
							else if (section == "floats" && kv.Value is float) w.WriteNumber(kv.Key, (float)kv.Value);
							else if (section == "strings" && kv.Value is string) w.WriteString(kv.Key, (string)kv.Value);
						}
						w.WriteEndObject();
					}
					w.WriteEndObject();
				}
			}
		}
	}
}
