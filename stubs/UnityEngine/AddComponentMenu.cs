// Stand-in for the Unity engine's AddComponentMenu attribute: editor-only, it changes nothing here.
namespace UnityEngine
{
	public class AddComponentMenu : System.Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}
}
