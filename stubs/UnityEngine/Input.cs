// Stand-in for the Unity engine's Input: a key is down for the frame that the host presses it.
namespace UnityEngine
{
	public static class Input
	{
		public static bool GetKeyDown(KeyCode key)
		{
			return Engine.keysDown.Contains(key);
		}
	}
}
