// Stand-in for the Unity engine's Behaviour: a component that can be switched on and off.
namespace UnityEngine
{
	public class Behaviour : Component
	{
		bool on = true;

		public bool enabled
		{
			get { return on; }
			set
			{
				if (value == on)
				{
					return;
				}
				on = value;
				if (value && awoken && gameObject.activeInHierarchy)
				{
					Engine.Send(this, "OnEnable");
				}
			}
		}

		public bool isActiveAndEnabled { get { return on && this && gameObject.activeInHierarchy; } }
	}
}
