// Stand-in for Unity's Random: a seeded generator (setting seed makes the sequence reproducible).
namespace UnityEngine
{
	public static class Random
	{
		static int s_seed = System.Environment.TickCount;
		static System.Random s_rng = new System.Random(s_seed);

		public static int seed { get { return s_seed; } set { s_seed = value; s_rng = new System.Random(value); } }
		public static float value { get { return (float)s_rng.NextDouble(); } }
		// max is exclusive for ints, inclusive for floats, as in Unity.
		public static int Range(int min, int max) { return min < max ? s_rng.Next(min, max) : min > max ? s_rng.Next(max + 1, min + 1) : min; }
		public static float Range(float min, float max) { return min + (max - min) * (float)s_rng.NextDouble(); }
	}
}
