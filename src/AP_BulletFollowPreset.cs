/*
 * Moves the shared ActionCam through a bullet's flight as the base preset reports events. Shoot
 * puts the camera just behind the bullet. FirstDetected and TargetDetected keep the camera
 * following and looking at the bullet, with slow motion. TargetHited turns the camera to the
 * target. Each override returns before its base call when ActionCam is null, so base behaviour is
 * skipped too.
 */
using UnityEngine;

public class AP_BulletFollowPreset : AS_ActionPreset 
{
	public override void Shoot( GameObject bullet )
	{
		#region Error
		if( ActionCam == null )
		{
			return;
		}
		#endregion

		// Clearing InAction here lets the next FirstDetected pass its guard for this shot.
		ActionCam.InAction = false;
		ActionCam.ObjectLookAt = bullet;
		ActionCam.ObjectFollowing = bullet;
		// The camera goes one unit behind the bullet along its forward axis: a bullet at (0,0,0)
		// facing +z gives (0,0,-1).
		ActionCam.SetPosition( ( bullet.transform.position - bullet.transform.forward ), false );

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
			ActionCam.ObjectLookAt = bullet.gameObject;
			ActionCam.ObjectFollowing = bullet.gameObject;
			ActionCam.Follow = true;
			// The camera goes one unit to the bullet's right and two units behind it: at (0,0,0)
			// facing +z with right +x, this is (1,0,-2).
			ActionCam.SetPosition( ( bullet.transform.position + bullet.transform.right - ( bullet.transform.forward * 2f ) ) , false );
			ActionCam.ActionBullet( 10f );
			ActionCam.SlowmotionNow( 0.1f , 10f );
		}

		base.FirstDetected( bullet , target , point );
	}

	public override void TargetDetected( AS_Bullet bullet , AS_BulletHiter target , Vector3 point )
	{
		#region Error
		if( ActionCam == null )
		{
			return;
		}
		#endregion

		// Once HitTarget is true these settings are not applied again.
		if( !ActionCam.HitTarget )
		{
			ActionCam.ObjectLookAt = bullet.gameObject;
			ActionCam.ObjectFollowing = bullet.gameObject;
			ActionCam.ActionBullet(10f);
			ActionCam.SlowmotionNow(0.01f , 10f);
			ActionCam.Follow = true;
			ActionCam.LengthOffset = 3f;
			ActionCam.SetPosition( ( bullet.transform.position + bullet.transform.right - bullet.transform.forward ) , ActionCam.Detected );
		}

		base.TargetDetected(bullet, target, point);
	}

	public override void TargetHited( AS_Bullet bullet , AS_BulletHiter target, Vector3 point )
	{
		#region Error
		if( ActionCam == null )
		{
			return;
		}
		#endregion

		ActionCam.Follow = false;
		ActionCam.ObjectFollowing = target.gameObject;
		ActionCam.ObjectLookAt = target.gameObject;
		ActionCam.ActionBullet(3f);
		ActionCam.Slowmotion(0.05f, 3.2f);
		// The camera goes 100 units back along the bullet's path from the hit point: point
		// (0,0,50) with forward +z gives (0,0,-50).
		ActionCam.SetPosition(point - ( bullet.transform.forward * 100f ) , ActionCam.Detected );
		base.TargetHited(bullet, target, point);
	}
}
