/*
 * When LootAtObject is unset, it defaults to the root object of this hierarchy.
 */
using UnityEngine;

public class AS_RagdollReplace : MonoBehaviour 
{
	public GameObject LootAtObject;
	
	void Start ()
	{
		if( LootAtObject == null )
		{
			LootAtObject = transform.root.gameObject;
		}
	}
}
