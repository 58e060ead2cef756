// Stand-in for Unity's Application, Screen, SystemInfo and SleepTimeout; scene loads go to the host.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using StandIn;

namespace UnityEngine
{
	public static class Application
	{
		internal static int s_loadedLevel = -1;
		internal static string s_loadedLevelName = "";

		public static int loadedLevel { get { return s_loadedLevel; } }
		public static string loadedLevelName { get { return s_loadedLevelName; } }
		public static int targetFrameRate { get; set; } = -1;
		public static string persistentDataPath
		{
			// Unlike Unity's per-platform location, this is a persistentData folder under the
			// working directory, created if missing on every read.
			get { string p = Path.Combine(Directory.GetCurrentDirectory(), "persistentData"); Directory.CreateDirectory(p); return p; }
		}

		// The host loads the level at the end of the current frame.
		public static void LoadLevel(string name) { Host.RequestLoad(name, false, null); }
		public static void LoadLevel(int index) { LoadLevel(Host.SceneName(index) ?? ("#" + index)); }
		public static AsyncOperation LoadLevelAsync(string name) { return Async(name, false); }
		public static AsyncOperation LoadLevelAdditiveAsync(string name) { return Async(name, true); }
		static AsyncOperation Async(string name, bool additive)
		{
			AsyncOperation op = new AsyncOperation();
			Host.RequestLoad(name, additive, op);
			return op;
		}
		public static void Quit() { Debug.Log("Application.Quit"); Host.QuitRequested = true; }
		public static void OpenURL(string url) { Host.OpenedUrls.Add(url); Debug.Log("Application.OpenURL: " + url); }

		internal static void Reset() { s_loadedLevel = -1; s_loadedLevelName = ""; targetFrameRate = -1; }
	}

	public static class Screen
	{
		/// <summary>
		/// Settable here, while Unity's Screen.width and height are read-only.
		/// </summary>
		public static int width { get; set; } = 1280;
		public static int height { get; set; } = 720;
		public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
		internal static void Reset() { width = 1280; height = 720; sleepTimeout = SleepTimeout.SystemSetting; }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class SystemInfo
	{
		// Stable for a machine: derived from its name.
		public static string deviceUniqueIdentifier
		{
			get
			{
				byte[] h = MD5.HashData(Encoding.UTF8.GetBytes("stand-in device " + Environment.MachineName));
				return Convert.ToHexString(h).ToLowerInvariant();
			}
		}
		public static string deviceName { get { return Environment.MachineName; } }
		public static string operatingSystem { get { return System.Runtime.InteropServices.RuntimeInformation.OSDescription; } }
	}
}
