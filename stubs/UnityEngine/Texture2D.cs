// Stand-in for the Unity engine's Texture2D: a 2D image, blank here.
namespace UnityEngine
{
	public class Texture2D : Texture
	{
	}
}
