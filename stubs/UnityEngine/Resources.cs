// Stand-in for the Unity engine's Resources: a prefab that the host registered under the path,
// else a file under the program's Resources folder with that path and any extension (audio as a
// blank AudioClip, an image as a blank Texture2D, text as a TextAsset), else null.
using System;
using System.IO;

namespace UnityEngine
{
	public static class Resources
	{
		public static Object Load(string path)
		{
			GameObject prefab = Engine.Prefab(path);
			if (prefab != null)
			{
				return prefab;
			}
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			string[] files = Directory.Exists(folder) ? Directory.GetFiles(folder, Path.GetFileName(path) + ".*") : new string[0];
			if (files.Length == 0)
			{
				return null;
			}
			switch (Path.GetExtension(files[0]).ToLowerInvariant())
			{
				case ".wav":
				case ".ogg":
				case ".mp3":
					return new AudioClip { name = Path.GetFileName(path) };
				case ".png":
				case ".jpg":
					return new Texture2D { name = Path.GetFileName(path) };
				default:
					return new TextAsset(File.ReadAllText(files[0])) { name = Path.GetFileName(path) };
			}
		}

		public static T Load<T>(string path) where T : Object
		{
			return Load(path) as T;
		}
	}
}
