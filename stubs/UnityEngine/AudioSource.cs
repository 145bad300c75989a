// Stand-in for the Unity engine's AudioSource. Nothing sounds here: it keeps what it plays, with
// each one-shot clip and the volume that it plays at.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public float pitch = 1f;
		public bool loop;

		/// <summary>
		/// The one-shot sounds played, each with its volume.
		/// </summary>
		public readonly List<(AudioClip clip, float volume)> oneShots = new List<(AudioClip, float)>();

		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip sound, float volumeScale = 1f)
		{
			oneShots.Add((sound, volume * volumeScale));
		}
	}
}
