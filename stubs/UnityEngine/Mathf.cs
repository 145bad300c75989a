// Stand-in for the Unity engine's Mathf: float maths.
namespace UnityEngine
{
	public static class Mathf
	{
		public static float Clamp01(float value)
		{
			return value < 0 ? 0 : value > 1 ? 1 : value;
		}

		public static float Lerp(float a, float b, float t)
		{
			return a + (b - a) * Clamp01(t);
		}

		public static int Max(int a, int b)
		{
			return a > b ? a : b;
		}
	}
}
