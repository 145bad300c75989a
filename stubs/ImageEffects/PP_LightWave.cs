// Stand-in for the image effect Aubergine.PP_LightWave, a light-wave post-process on the camera.
// Nothing draws here: it is a plain component.
using UnityEngine;

namespace Aubergine
{
	public class PP_LightWave : MonoBehaviour
	{
	}
}
