using UnityEngine;

/// <summary>
/// The base of the camera presets. The gun hands each shot to Shoot, and the bullet calls the
/// other handlers as it finds and hits a target. The base handlers keep the shot's state on the
/// action camera; the presets call them only when there is one.
/// </summary>
public class AS_ActionPreset : MonoBehaviour 
{
	public AS_ActionCamera ActionCam;

	public virtual void Shoot( GameObject bullet )
	{
		ActionCam.HitTarget = false;
		ActionCam.Detected = false;
	}

	public virtual void FirstDetected( AS_Bullet bullet , AS_BulletHiter target , Vector3 point )
	{
		ActionCam.InAction = true;
	}

	public virtual void TargetDetected( AS_Bullet bullet , AS_BulletHiter target , Vector3 point )
	{
		ActionCam.Detected = true;
	}

	public virtual void TargetHited( AS_Bullet bullet , AS_BulletHiter target , Vector3 point )
	{
		ActionCam.HitTarget = true;
	}
}
