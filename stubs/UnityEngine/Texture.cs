// Stand-in for the Unity engine's Texture: an image, blank here.
namespace UnityEngine
{
	public class Texture : Object
	{
	}
}
