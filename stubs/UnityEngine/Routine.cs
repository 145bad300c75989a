// Part of the Unity engine stand-in: one running coroutine.
using System.Collections;

namespace UnityEngine
{
	class Routine
	{
		public MonoBehaviour owner;
		public string name;
		public IEnumerator body;
		public double resumeAt;
		public long resumeFrame;
		public bool done;
	}
}
