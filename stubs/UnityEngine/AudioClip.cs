// Stand-in for the Unity engine's AudioClip: a sound, blank here.
namespace UnityEngine
{
	public class AudioClip : Object
	{
	}
}
