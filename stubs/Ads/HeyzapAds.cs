// Stand-in for the Heyzap ad network's plug-in. No ad service is reached here: each call prints a
// line that names it and its argument.
using UnityEngine;

public static class HeyzapAds
{
	public const int FLAG_NO_OPTIONS = 0;

	public static void start(string publisherId, int options)
	{
		Debug.Log("HeyzapAds.start " + publisherId + " " + options);
	}
}
