// Stand-in for the Unity engine's Screen: a phone's landscape screen size, in pixels.
namespace UnityEngine
{
	public static class Screen
	{
		public static int width { get { return 1280; } }

		public static int height { get { return 720; } }
	}
}
