/*
 * Loads ambient clips from Resources, then plays the one picked by the saved secilenMekan index at
 * the saved _musicAyar volume.
 */
using UnityEngine;

public class OrtamSes: MonoBehaviour {

public static AudioClip gunduz01;
public static AudioClip gunduz02;
public static AudioClip gunduz03;
public static AudioClip kar;
public static AudioClip yagmur;
public static AudioClip gece;
private float _musicAyar;

	void Start()
	{
		gunduz01 = Resources.Load("ortam/gunduz01") as AudioClip;
		gunduz02 = Resources.Load("ortam/gunduz02") as AudioClip;	
		gunduz03 = Resources.Load("ortam/gunduz03") as AudioClip;	
		kar = Resources.Load("ortam/kar") as AudioClip;		
		yagmur = Resources.Load("ortam/yagmur") as AudioClip;		
		gece = Resources.Load("ortam/gece") as AudioClip;

		// The array has ten slots indexed by secilenMekan. PlayerPrefs returns 0 for that key when
		// it is unset, which picks gunduz01. Any value outside 0 to 9 throws
		// IndexOutOfRangeException.
		AudioClip[] durum_clip = {gunduz01,kar,gunduz02,gunduz03,yagmur,gunduz01,kar,gunduz02,kar,gunduz03};
		int mekan = PlayerPrefs.GetInt ("secilenMekan");
		GetComponent<AudioSource>().clip = durum_clip[mekan];                                          
		GetComponent<AudioSource>().Play();

		// GetFloat returns 0 when the key was never saved, which leaves the source muted.
		_musicAyar = PlayerPrefs.GetFloat("_musicAyar");		
		GetComponent<AudioSource> ().volume= _musicAyar;
	}
}
