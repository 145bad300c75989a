/*
 * On target detection the camera follows the target while looking at the bullet, from a spot above
 * and ahead of the detected point. Shoot resets InAction and Follow. FirstDetected runs while
 * InAction is false, and the last two run while HitTarget is false. A null ActionCam skips
 * everything, including the base call.
 */
using UnityEngine;

public class AP_SlowHitPreset : AS_ActionPreset 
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
			ActionCam.Slowmotion( 0.1f , 10f );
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
			// Here the two targets differ: ObjectFollowing is the target while ObjectLookAt stays
			// the bullet.
			ActionCam.ObjectFollowing = target.gameObject;
			ActionCam.ObjectLookAt = bullet.gameObject;
			ActionCam.SlowmotionNow( 0.08f , 3f );
			// The camera goes three units up and three ahead of the point along the bullet's axes:
			// point (0,0,10) with up +y and forward +z gives (0,3,13).
			ActionCam.SetPosition( point + ( bullet.transform.up * 3f ) + ( bullet.transform.forward * 3f) , false );
			ActionCam.ActionBullet(10f);
		}

		base.TargetDetected( bullet , target , point );
	}

	public override void TargetHited( AS_Bullet bullet , AS_BulletHiter target, Vector3 point )
	{
		#region Error
		if( ActionCam == null )
		{
			return;
		}
		#endregion

		if( !ActionCam.HitTarget )
		{
			ActionCam.ObjectFollowing = null;
			ActionCam.ObjectLookAt = null;
			ActionCam.ActionBullet(3f);
			ActionCam.SlowmotionNow(0.1f , 3f);
			ActionCam.LengthOffset = 3f;
		}

		base.TargetHited( bullet , target , point );
	}
}
