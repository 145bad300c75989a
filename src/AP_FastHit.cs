/*
 * Follows the bullet with slow motion once something is first detected, then fixes the view on the
 * detected point instead of on any object. Each override returns before its base call when
 * ActionCam is null.
 */
using UnityEngine;

public class AP_FastHit : AS_ActionPreset 
{
	public override void Shoot( GameObject bullet )
	{
		#region Error
		if( ActionCam == null )
		{
			return;
		}
		#endregion

		// Both flags are reset, so each new shot starts with InAction and Follow false.
		ActionCam.InAction = false;
		ActionCam.Follow = false;
		base.Shoot( bullet );
	}

	public override void FirstDetected( AS_Bullet bullet , AS_BulletHiter target, Vector3 point )
	{
		#region Error
		if( ActionCam == null )
		{
			return;
		}
		#endregion

		if( !ActionCam.InAction )
		{
			ActionCam.Follow = true;
			ActionCam.SetPosition( ( bullet.transform.position + bullet.transform.right - ( bullet.transform.forward * 2f ) ) , false );
			ActionCam.Slowmotion( 0.5f , 10f );
		}

		base.FirstDetected(bullet, target, point);
	}

	public override void TargetDetected( AS_Bullet bullet , AS_BulletHiter target , Vector3 point )
	{
		#region Error
		if( ActionCam == null )
		{
			return;
		}
		#endregion

		if( !ActionCam.HitTarget )
		{
			// Both targets are cleared, so the look-at point set below is what remains. The camera
			// goes one unit right of the point and two units back from it, along the bullet's
			// axes.
			ActionCam.ObjectFollowing = null;
			ActionCam.ObjectLookAt = null;
			ActionCam.SetLookAtPosition( point );
			ActionCam.SetPosition( (point +  bullet.transform.right - ( bullet.transform.forward * 2f )) , false );
		}

		base.TargetDetected( bullet , target , point );
	}

	public override void TargetHited( AS_Bullet bullet , AS_BulletHiter target , Vector3 point )
	{
		#region Error
		if( ActionCam == null )
		{
			return;
		}
		#endregion

		if( !ActionCam.HitTarget )
		{
			ActionCam.Follow = true;
			ActionCam.ObjectFollowing = null;
			ActionCam.ObjectLookAt = null;
			ActionCam.ActionBullet(3f);
			ActionCam.SlowmotionNow(0.2f  , 3f );
		}

		base.TargetHited( bullet , target , point );
	}
}
