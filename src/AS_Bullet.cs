using UnityEngine;

/// <summary>
/// A fired bullet. Each frame it flies along its forward axis in scaled time, so slow motion slows
/// it, and looks ahead for the nearest target that its path passes within that target's radius.
/// </summary>
public class AS_Bullet : MonoBehaviour 
{
	public float Speed = 300f;
	public float Range = 500f;
	/// <summary>
	/// How near a target must be for TargetDetected.
	/// </summary>
	public float DetectDistance = 10f;
	public AS_ActionPreset ActionPreset;

	float flown;

	void Update()
	{
		// Paused: the bullet neither flies nor calls the preset.
		if( Time.timeScale == 0 )
		{
			return;
		}
		float step = Speed * Time.deltaTime;
		AS_BulletHiter target = null;
		Vector3 point = Vector3.zero;
		float distance = Range - flown;

		foreach( AS_BulletHiter hiter in FindObjectsOfType<AS_BulletHiter>() )
		{
			// The point of the path nearest the target, and how far ahead it is.
			float ahead = Vector3.Dot( hiter.transform.position - transform.position , transform.forward );
			Vector3 nearest = transform.position + ( transform.forward * ahead );
			if( ahead >= 0 && ahead < distance && Vector3.Distance( nearest , hiter.transform.position ) <= hiter.Radius )
			{
				target = hiter;
				point = nearest;
				distance = ahead;
			}
		}

		if( target != null )
		{
			if( ActionPreset != null )
			{
				ActionPreset.FirstDetected( this , target , point );
				if( distance <= DetectDistance )
				{
					ActionPreset.TargetDetected( this , target , point );
				}
				if( distance <= step )
				{
					ActionPreset.TargetHited( this , target , point );
				}
			}
			if( distance <= step )
			{
				target.Hit();
				Destroy( gameObject );
				return;
			}
		}

		transform.position = transform.position + ( transform.forward * step );
		flown += step;
		if( flown >= Range )
		{
			Destroy( gameObject );
		}
	}
}
