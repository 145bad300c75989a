// Stand-in for the Unity engine's KeyCode: the keys that the game reads.
namespace UnityEngine
{
	public enum KeyCode
	{
		Escape
	}
}
