/*
 * On target detection the camera follows and looks at the bullet, using the same offset as
 * FirstDetected. Shoot clears the flags. FirstDetected runs only while InAction is false, and the
 * later two only while HitTarget is false. A null ActionCam makes every override return before its
 * base call.
 */
using UnityEngine;

public class AP_HitSlowPreset : AS_ActionPreset 
{
	public override void Shoot( GameObject bullet )
	{
		#region Error
		if( ActionCam == null )
		{
			return;
		}
		#endregion

		ActionCam.InAction = false;
		ActionCam.Follow = false;

		base.Shoot( bullet );
	}

	public override void FirstDetected( AS_Bullet bullet , AS_BulletHiter target , Vector3 point )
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

		if( !ActionCam.HitTarget )
		{
			ActionCam.ObjectFollowing = bullet.gameObject;
			ActionCam.ObjectLookAt = bullet.gameObject;
			ActionCam.SlowmotionNow( 0.08f , 3f );
			// This is the same offset as FirstDetected, one unit right and two units back, so the
			// camera keeps the same spot relative to the bullet.
			ActionCam.SetPosition( ( bullet.transform.position + bullet.transform.right - ( bullet.transform.forward * 2f ) ) , false );
			ActionCam.ActionBullet(10f);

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
			ActionCam.SlowmotionNow(0.1f , 3f);
		}

		base.TargetHited( bullet , target , point );
	}
}
