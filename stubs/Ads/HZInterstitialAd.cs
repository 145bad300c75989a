// Stand-in for the Heyzap ad network's interstitial ad. No ad service is reached here: each call
// prints a line that names it and its argument.
using UnityEngine;

public static class HZInterstitialAd
{
	public static void show(string tag)
	{
		Debug.Log("HZInterstitialAd.show " + tag);
	}
}
