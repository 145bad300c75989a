// Stand-in for NGUI's UICamera: the touch that the interface is handling.
using UnityEngine;

public class UICamera : MonoBehaviour
{
	public class MouseOrTouch
	{
		public Vector2 delta;
	}

	public static MouseOrTouch currentTouch = new MouseOrTouch();
}
