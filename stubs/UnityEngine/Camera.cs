// Stand-in for the Unity engine's Camera. Nothing draws here; WorldToScreenPoint is a plain
// orthographic projection: orthographicSize world units from the camera's position to the top
// edge of the screen, with no rotation.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public Rect rect = new Rect(0, 0, 1, 1);
		public float orthographicSize = 5f;

		/// <summary>
		/// The first active, enabled camera tagged "MainCamera".
		/// </summary>
		public static Camera main
		{
			get
			{
				foreach (Camera camera in FindObjectsOfType<Camera>())
				{
					if (camera.tag == "MainCamera" && camera.enabled)
					{
						return camera;
					}
				}
				return null;
			}
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 local = position - transform.position;
			float pixels = Screen.height / 2f / orthographicSize;
			return new Vector3(Screen.width / 2f + local.x * pixels, Screen.height / 2f + local.y * pixels, local.z);
		}
	}
}
