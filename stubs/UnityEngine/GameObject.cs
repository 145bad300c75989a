// Stand-in for the Unity engine's GameObject: a named, tagged object with components and a place
// in the Transform hierarchy. One made while the host builds a prefab stays out of the scene.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal readonly bool inScene;
		bool active = true;

		public string tag = "Untagged";

		public Transform transform { get; }

		public GameObject gameObject { get { return this; } }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.owner = this;
			components.Add(transform);
			inScene = !Engine.buildingPrefab;
			if (inScene)
			{
				Engine.scene.Add(this);
			}
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (value == active)
			{
				return;
			}
			active = value;
			if (value && inScene && activeInHierarchy)
			{
				Engine.WakeTree(this);
			}
		}

		internal void SetActiveQuietly(bool value)
		{
			active = value;
		}

		public T GetComponent<T>()
		{
			T[] found = GetComponents<T>();
			return found.Length > 0 ? found[0] : default(T);
		}

		public T[] GetComponents<T>()
		{
			List<T> found = new List<T>();
			foreach (Component component in components)
			{
				if (component is T typed && component)
				{
					found.Add(typed);
				}
			}
			return found.ToArray();
		}

		/// <summary>
		/// This object's components and those of its active children, as Unity does by default.
		/// </summary>
		public T[] GetComponentsInChildren<T>()
		{
			List<T> found = new List<T>(GetComponents<T>());
			foreach (Transform child in transform.children)
			{
				if (child.gameObject.activeSelf)
				{
					found.AddRange(child.gameObject.GetComponentsInChildren<T>());
				}
			}
			return found.ToArray();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.owner = this;
			components.Add(component);
			if (Engine.pendingWake != null && inScene)
			{
				Engine.pendingWake.Add(component);
			}
			else if (inScene && activeInHierarchy)
			{
				Engine.Wake(component);
			}
			return component;
		}

		/// <summary>
		/// Calls the named method, private ones too, on each component that has it, with the value
		/// where the method takes one.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in components.ToArray())
			{
				Engine.Send(component, methodName, value);
			}
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			foreach (GameObject go in Engine.Scene())
			{
				if (go.tag == tag && go.activeInHierarchy)
				{
					return go;
				}
			}
			return null;
		}

		public static GameObject FindWithTag(string tag)
		{
			return FindGameObjectWithTag(tag);
		}
	}
}
