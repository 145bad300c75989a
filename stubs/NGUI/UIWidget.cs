// Stand-in for NGUI's UIWidget: the base of the interface's labels and sprites, with its colour.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = new Color(1, 1, 1);
}
