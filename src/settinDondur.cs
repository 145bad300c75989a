/*
 * Turns its object 0.5 degrees about z each frame, which is 30 degrees per second at 60 fps.
 */
using UnityEngine;

public class settinDondur : MonoBehaviour {

	void Update () 
	{
		transform.Rotate (0, 0, -0.5f);
	}
}
