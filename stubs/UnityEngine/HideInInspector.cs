// Stand-in for the Unity engine's HideInInspector attribute: editor-only, it changes nothing here.
namespace UnityEngine
{
	public class HideInInspector : System.Attribute
	{
	}
}
