// Stand-in for the Unity engine's NavMeshAgent. There is no navigation mesh here: the agent moves
// its object straight to its destination at its speed, in scaled game time.
namespace UnityEngine.AI
{
	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		Vector3 destination;
		bool moving;

		public bool SetDestination(Vector3 target)
		{
			destination = target;
			moving = true;
			return true;
		}

		public float remainingDistance { get { return moving ? Vector3.Distance(transform.position, destination) : 0f; } }

		/// <summary>
		/// Halts the agent where it stands.
		/// </summary>
		public void Stop()
		{
			moving = false;
		}

		void Update()
		{
			float left = remainingDistance;
			float step = speed * Time.deltaTime;
			if (left > 0)
			{
				transform.position = step >= left ? destination : transform.position + (destination - transform.position) * (step / left);
			}
		}
	}
}
