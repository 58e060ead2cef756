// Stand-in for Unity's Time: the host's frame loop advances it.
namespace UnityEngine
{
	public static class Time
	{
		internal static double s_time, s_unscaled;
		static float s_dt, s_udt, s_scale = 1f;
		static int s_frame;

		public static float deltaTime { get { return s_dt; } }
		public static float unscaledDeltaTime { get { return s_udt; } }
		public static float time { get { return (float)s_time; } }
		/// <summary>
		/// Advances only by the frame steps given to Advance, unlike Unity's, which counts real
		/// time.
		/// </summary>
		public static float realtimeSinceStartup { get { return (float)s_unscaled; } }
		public static int frameCount { get { return s_frame; } }
		public static float timeScale { get { return s_scale; } set { s_scale = value < 0f ? 0f : value; } }

		internal static void Advance(float dt)
		{
			s_frame++;
			s_udt = dt;
			s_dt = dt * s_scale;
			s_unscaled += dt;
			s_time += s_dt;
		}
		internal static void Reset()
		{
			s_time = s_unscaled = 0;
			s_dt = s_udt = 0f;
			s_scale = 1f;
			s_frame = 0;
		}
	}
}
