// Stand-in for the Unity engine's ExecuteInEditMode attribute: editor-only, it changes nothing here.
namespace UnityEngine
{
	public class ExecuteInEditMode : System.Attribute
	{
	}
}
