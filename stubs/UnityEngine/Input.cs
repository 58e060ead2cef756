// Stand-in for Unity's Input: nothing is pressed unless the host says so (StandIn.Host.PressKey / MousePosition).
using System.Collections.Generic;
using StandIn;

namespace UnityEngine
{
	public enum KeyCode
	{
		None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
		Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		Mouse0 = 323, Mouse1, Mouse2
	}

	public static class Input
	{
		static readonly HashSet<KeyCode> s_down = new HashSet<KeyCode>(), s_up = new HashSet<KeyCode>();

		// Keys pressed for this frame; the ones of the last frame are released now.
		internal static void BeginFrame(HashSet<KeyCode> pressed)
		{
			s_up.Clear();
			s_up.UnionWith(s_down);
			s_down.Clear();
			s_down.UnionWith(pressed);
		}

		public static bool anyKey { get { return s_down.Count > 0; } }
		public static bool anyKeyDown { get { return s_down.Count > 0; } }
		public static bool GetKey(KeyCode key) { return s_down.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return s_down.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return s_up.Contains(key); }
		public static Vector3 mousePosition { get { return Host.MousePosition; } }
	}
}
