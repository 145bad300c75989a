using UnityEngine;

/// <summary>
/// The weapon, on the object tagged "gun" in the player prefab. It fires bullets along its own
/// forward axis.
/// </summary>
public class Gun : MonoBehaviour 
{
	public bool Zooming;

	/// <summary>
	/// The camera preset that each shot drives; there may be none.
	/// </summary>
	public AS_ActionPreset ActionPreset;

	void Start ()
	{
		// The gun comes from a prefab, which cannot point at the scene's action camera, so the
		// scene's preset is looked up here.
		if( ActionPreset == null )
		{
			ActionPreset = FindObjectOfType<AS_ActionPreset>();
		}
	}

	public void Shoot ()
	{
		GameObject bullet = new GameObject( "Bullet" );
		bullet.transform.position = transform.position;
		bullet.transform.rotation = transform.rotation;
		bullet.AddComponent<AS_Bullet>().ActionPreset = ActionPreset;

		if( ActionPreset != null )
		{
			ActionPreset.Shoot( bullet );
		}
	}
}
