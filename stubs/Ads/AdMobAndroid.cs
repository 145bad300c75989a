// Stand-in for the AdMob ad network's Android plug-in. No ad service is reached here: each call
// prints a line that names it and its argument.
using UnityEngine;

public static class AdMobAndroid
{
	public static void init(string publisherId)
	{
		Debug.Log("AdMobAndroid.init " + publisherId);
	}

	public static void requestInterstital(string unitId)
	{
		Debug.Log("AdMobAndroid.requestInterstital " + unitId);
	}

	public static void displayInterstital()
	{
		Debug.Log("AdMobAndroid.displayInterstital");
	}
}
