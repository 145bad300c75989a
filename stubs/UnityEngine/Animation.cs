// Stand-in for the Unity engine's Animation: it keeps the clip that plays; nothing moves.
namespace UnityEngine
{
	public class Animation : Behaviour
	{
		string playing;

		public bool Play(string animation)
		{
			playing = animation;
			return true;
		}

		public void CrossFade(string animation, float fadeLength)
		{
			playing = animation;
		}

		public bool IsPlaying(string name)
		{
			return playing == name;
		}
	}
}
