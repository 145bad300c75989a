using UnityEngine;

/// <summary>
/// The part of an animal that a bullet can hit, within Radius of its position.
/// </summary>
public class AS_BulletHiter : MonoBehaviour 
{
	public float Radius = 1.5f;

	/// <summary>
	/// The animal flees, then takes the hit, and the scope vision drops for a moment. A dead animal
	/// has paid out once and takes no more hits.
	/// </summary>
	public void Hit()
	{
		HedefAI hedef = GetComponent<HedefAI>();
		if( hedef.mevCan <= 0 )
		{
			return;
		}
		hedef.AtesEdildi();
		hedef.Vuruldu();

		InfraDene infraDene = FindObjectOfType<InfraDene>();
		if( infraDene != null )
		{
			infraDene.HayvanVurulduInfra();
		}
	}
}
