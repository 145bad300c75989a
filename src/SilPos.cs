using UnityEngine;

public class SilPos : MonoBehaviour {

	// Use this for initialization
	void Start () {
		var delta = UICamera.currentTouch.delta;
	}
	
	void FixedUpdate()
	{
	}
}
