using UnityEngine;

/// <summary>
/// The action camera that the presets drive while a bullet flies. It follows ObjectFollowing while
/// Follow is on and faces ObjectLookAt, or the look-at position where there is none. Its timers
/// run in real seconds, so slow motion does not stretch them; a pause stops them.
/// </summary>
[RequireComponent(typeof(Camera))]
public class AS_ActionCamera : MonoBehaviour 
{
	public bool InAction;
	public bool Follow;
	public bool HitTarget;
	public bool Detected;
	public GameObject ObjectFollowing;
	public GameObject ObjectLookAt;
	/// <summary>
	/// How much further back than its offset the camera keeps while it follows.
	/// </summary>
	public float LengthOffset;
	public float SmoothSpeed = 5f;

	Vector3 targetPosition;
	Vector3 lookAtPosition;
	Vector3 followOffset;
	bool smooth;
	float slowScale = 1f;
	float slowTime;
	float actionTime;

	/// <summary>
	/// Moves the camera there, smoothly when asked, else at once; while it follows, the offset to
	/// the followed object is kept from here.
	/// </summary>
	public void SetPosition( Vector3 position , bool smoothMove )
	{
		targetPosition = position;
		smooth = smoothMove;
		if( !smoothMove )
		{
			transform.position = position;
		}
		if( ObjectFollowing != null )
		{
			followOffset = position - ObjectFollowing.transform.position;
		}
	}

	public void SetLookAtPosition( Vector3 position )
	{
		lookAtPosition = position;
	}

	/// <summary>
	/// Turns the camera on for that many seconds; then it turns off and stops following.
	/// </summary>
	public void ActionBullet( float duration )
	{
		GetComponent<Camera>().enabled = true;
		actionTime = duration;
	}

	/// <summary>
	/// Eases the time scale to the given one, and back to 1 after the duration.
	/// </summary>
	public void Slowmotion( float timeScale , float duration )
	{
		slowScale = timeScale;
		slowTime = duration;
	}

	/// <summary>
	/// Sets the time scale at once, and back to 1 after the duration.
	/// </summary>
	public void SlowmotionNow( float timeScale , float duration )
	{
		Time.timeScale = timeScale;
		Slowmotion( timeScale , duration );
	}

	void Update()
	{
		// Paused: the timers wait and the time scale is left alone.
		if( Time.timeScale == 0 )
		{
			return;
		}
		if( slowTime > 0 )
		{
			slowTime -= Time.unscaledDeltaTime;
			Time.timeScale = slowTime > 0 ? Mathf.Lerp( Time.timeScale , slowScale , Time.unscaledDeltaTime * SmoothSpeed ) : 1f;
		}

		if( actionTime > 0 )
		{
			actionTime -= Time.unscaledDeltaTime;
			if( actionTime <= 0 )
			{
				GetComponent<Camera>().enabled = false;
				Follow = false;
			}
		}
	}

	void LateUpdate()
	{
		if( Follow && ObjectFollowing != null )
		{
			Transform followed = ObjectFollowing.transform;
			targetPosition = followed.position + followOffset - ( followed.forward * LengthOffset );
		}

		transform.position = smooth ? Vector3.Lerp( transform.position , targetPosition , Time.unscaledDeltaTime * SmoothSpeed ) : targetPosition;
		transform.LookAt( ObjectLookAt != null ? ObjectLookAt.transform.position : lookAtPosition );
	}
}
