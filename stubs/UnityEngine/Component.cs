// Stand-in for the Unity engine's Component: a part attached to a GameObject.
namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject owner;
		internal bool awoken;
		internal bool started;

		public GameObject gameObject { get { return owner; } }

		public Transform transform { get { return owner.transform; } }

		public string tag { get { return owner.tag; } }

		public override string name { get { return owner.name; } set { owner.name = value; } }

		public T GetComponent<T>()
		{
			return owner.GetComponent<T>();
		}

		internal Component CopyTo(GameObject target)
		{
			Component copy = (Component)MemberwiseClone();
			copy.owner = target;
			copy.awoken = false;
			copy.started = false;
			return copy;
		}
	}
}
