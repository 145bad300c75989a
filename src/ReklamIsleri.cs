/*
 * Starts the AdMob and Heyzap SDKs and alternates interstitials between them. Each ReklamGoster
 * call uses a counter kept in PlayerPrefs, and Rek shows one after a three-second wait.
 */
using UnityEngine;
using System.Collections;


public class ReklamIsleri : MonoBehaviour
{
    public string chaAnd_01;
    public string chaAnd_02;
    public string admAnd_02;
    int tc;
    int tekMiCiftMi;
    void Start()
    {
        AdMobAndroid.init("YOUR_ADMOB_PUBLISHER_ID");
        AdMobAndroid.requestInterstital(admAnd_02);

        HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);

    }
    IEnumerator Rek()
    {

        yield return new WaitForSeconds(3f);
        ReklamGoster();
    }

    public void ReklamGoster()
    {

        tekMiCiftMi = PlayerPrefs.GetInt("tekMiCiftMi");
        // Even counts show Heyzap and odd counts show AdMob. The key defaults to 0, so the first
        // call uses Heyzap; a stored 5 uses AdMob and saves 6.
        tc = tekMiCiftMi % 2;
        if (tc == 0)
        {
            HZInterstitialAd.show("default");
        }
        else if (tc == 1)
        {
            AdMobAndroid.displayInterstital();

        }
        tekMiCiftMi++;
        PlayerPrefs.SetInt("tekMiCiftMi", tekMiCiftMi);
        Debug.Log("Reklam goster");
    }
}
