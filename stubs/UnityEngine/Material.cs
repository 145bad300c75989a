// Stand-in for the Unity engine's Material: its shader and main colour ("_Color").
namespace UnityEngine
{
	public class Material : Object
	{
		public Shader shader;
		public Color color = new Color(1, 1, 1);

		public void SetColor(string propertyName, Color value)
		{
			if (propertyName == "_Color")
			{
				color = value;
			}
		}
	}
}
