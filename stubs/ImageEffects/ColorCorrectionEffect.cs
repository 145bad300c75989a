// Stand-in for the image effect ColorCorrectionEffect, which recolours the camera's picture
// through a colour ramp. Nothing draws here: it is a plain component with its ramp.
using UnityEngine;

public class ColorCorrectionEffect : MonoBehaviour
{
	public Texture textureRamp;
}
