// Stand-in for the Unity engine's YieldInstruction: what a coroutine yields to wait.
namespace UnityEngine
{
	public class YieldInstruction
	{
	}
}
