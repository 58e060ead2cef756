// Stand-in for the Umeng analytics SDK's Analytics: nothing is sent; each call is recorded in `calls` and logged.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Umeng
{
	public static class Analytics
	{
		public static readonly List<string> calls = new List<string>();

		internal static void Record(string call)
		{
			calls.Add(call);
			Debug.Log("Umeng " + call);
		}

		public static void SetLogEnabled(bool value)
		{
			Record("SetLogEnabled(" + value + ")");
		}

		public static void StartWithAppKeyAndChannelId(string appKey, string channelId)
		{
			Record("StartWithAppKeyAndChannelId(" + appKey + ", " + channelId + ")");
		}

		public static void Event(string eventId)
		{
			Record("Event(" + eventId + ")");
		}

		public static void Event(string eventId, Dictionary<string, string> attributes)
		{
			Record("Event(" + eventId + ", {" + string.Join(", ", attributes.Select(a => a.Key + "=" + a.Value)) + "})");
		}
	}
}
