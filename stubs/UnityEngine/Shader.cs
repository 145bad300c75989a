// Stand-in for the Unity engine's Shader. Shaders are engine assets that nothing compiles here:
// Find gives one shader object for each name.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Shader : Object
	{
		static readonly Dictionary<string, Shader> shaders = new Dictionary<string, Shader>();

		public static Shader Find(string name)
		{
			if (!shaders.ContainsKey(name))
			{
				shaders[name] = new Shader { name = name };
			}
			return shaders[name];
		}
	}
}
