/*
 * On every enable, waits one second and then destroys its whole GameObject.
 */
using UnityEngine;
using System.Collections;

public class CFX_AutoDestructShuriken : MonoBehaviour {

	// Use this for initialization
	void OnEnable () {
	   StartCoroutine("CheckIfAlive");
	}

	IEnumerator CheckIfAlive ()  {
		yield return new WaitForSeconds(1f);  
		Destroy (gameObject);
	}
}
