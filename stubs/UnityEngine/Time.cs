// Stand-in for the Unity engine's Time. The engine stand-in (Engine) advances it frame by frame;
// inside FixedUpdate deltaTime is the fixed step, as in Unity.
namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;

		public static float deltaTime { get { return Engine.inFixedUpdate ? 0.02f : Engine.deltaTime; } }

		/// <summary>
		/// The frame's real time, which timeScale does not slow.
		/// </summary>
		public static float unscaledDeltaTime { get; internal set; }
	}
}
