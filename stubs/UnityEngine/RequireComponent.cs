// Stand-in for the Unity engine's RequireComponent attribute: the scene builder adds the named
// component itself.
namespace UnityEngine
{
	[System.AttributeUsage(System.AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : System.Attribute
	{
		public RequireComponent(System.Type type)
		{
		}
	}
}
