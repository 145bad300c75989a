/*
 * A static wrapper around one AudioSource that serves both music and sound effects, with the music
 * and effect volumes read from saved settings in Awake, defaulting to 0.7 there.
 */
using UnityEngine;

public enum AyarTipi
{
	Audio,
	Music,
	Sensitivity
}

public class SoundManager : MonoBehaviour {	

	[HideInInspector]
	public static AudioSource	myAudio;
	
	[HideInInspector]
	public static float	soundsVolume		=	0.75f;
	[HideInInspector]
	public static float pitch				=	1.0f;
	[HideInInspector]
	public static float musicVolume		=	0.75f;

	private static AudioClip delayedClip;

	public static AudioClip failSound;
	
	void Awake () {

		myAudio				=	GetComponent <AudioSource>();

		soundsVolume		=	PlayerPrefs.GetFloat ("_audioAyar",0.7f);
		musicVolume			=	PlayerPrefs.GetFloat ("_musicAyar",0.7f);

		myAudio.volume		=	musicVolume;

		failSound	= Resources.Load("Sounds/failSound") as AudioClip;

	}
	public static void PlayMusic(){
		
		myAudio.volume					=	musicVolume;
		
		myAudio.Play();
		
	}
	public static void StopMusic(){
		
		myAudio.Stop();
		
	}
	
	public static void PlayOneShot(AudioClip sound, float volume){
		
		// Only this overload scales by soundsVolume.
		myAudio.PlayOneShot(sound, volume * soundsVolume);		
		
	}
	
	public static void PlayOneShot(AudioClip sound){
			if (Application.loadedLevelName != "Magaza") {
				myAudio.PlayOneShot (sound);
			}		
	}

	public static void PlayOneShotUnlem(){
		// This replaces the shared source's clip, so a later PlayMusic plays failSound until
		// another clip is set.
		myAudio.clip = failSound;
		myAudio.Play ();
		
	}
	
	public static void Pitch(float newPitch){
		
		myAudio.pitch = newPitch;
		
	}
	
}
