/*
 * Spawns the tagged Player at a random point. Start turns this object to a random yaw between -30
 * and 30 degrees and sets playerAltCLD to a random height from 1 to 10. PlayerIE then detaches the
 * player, waits 0.1 seconds and moves it 2 units above playerAltCLD.
 */
using UnityEngine;
using System.Collections;

public class PlayerANA : MonoBehaviour {
	
	public Transform player;
	public Transform playerAltCLD;


    Vector2 yksArs; Vector2 yanArs;
	
	// Use this for initialization
	void Start () {
		yksArs = new Vector2(1, 10);
		yanArs = new Vector2(-30, 30);
		float sagSol = Random.Range(yanArs.x, yanArs.y);
		float yuksek = Random.Range(yksArs.x, yksArs.y);
		
		transform.rotation = Quaternion.Euler(0, sagSol, 0);
		
		playerAltCLD.position = new Vector3(playerAltCLD.position.x, yuksek, playerAltCLD.position.z);
		StartCoroutine("PlayerIE");
	}
	
	IEnumerator PlayerIE()
	{
		player = GameObject.FindGameObjectWithTag("Player").transform;
		player.parent = null;
		
		yield return new WaitForSeconds(0.1f);
		player.position = new Vector3(playerAltCLD.position.x,playerAltCLD.position.y+2f,playerAltCLD.position.z);
		Vector3 rotAlt = playerAltCLD.rotation.eulerAngles;
		Vector3 rotPlay = player.rotation.eulerAngles;
		// Only the yaw comes from playerAltCLD; the player keeps its own pitch and roll.
		player.rotation = Quaternion.Euler(rotPlay.x, rotAlt.y, rotPlay.z);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
