// Stand-in for the Unity engine's Renderer: it holds its own material; nothing is drawn.
namespace UnityEngine
{
	public class Renderer : Component
	{
		Material own;

		public Material material
		{
			get { return own ?? (own = new Material()); }
			set { own = value; }
		}
	}
}
