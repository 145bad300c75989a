// Stand-in for the Unity engine's SystemLanguage: the languages that the game tells apart.
namespace UnityEngine
{
	public enum SystemLanguage
	{
		Arabic,
		Chinese,
		English,
		French,
		German,
		Italian,
		Russian,
		Spanish,
		Turkish,
		Unknown
	}
}
