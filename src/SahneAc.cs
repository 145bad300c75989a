/*
 * A button passes itself to SahneyiAc, and its ButonNo number picks an entry. That entry opens
 * only when its number is at most one past the saved enSonAcilan. Opening an entry writes its
 * number to yuklenenSahne and acilanSahne, starts loading its scene asynchronously and shows
 * settingIcon. Each block of five numbers shares one scene, from 1-5 on Seh_01 up to 46-50 on
 * Seh_10. OyunBitti reads yuklenenSahne back to decide whether to raise enSonAcilan.
 */
using UnityEngine;

public class SahneAc : MonoBehaviour {

	public int SahneKod;

	/// <summary>
	/// This value is cached once in Start. Later PlayerPrefs writes are not seen until Start runs
	/// again.
	/// </summary>
	private int enSonAcilan;
	private int yuklenenSahne;

	/// <summary>
	/// The icon is hidden in Start and shown again only when a scene actually starts loading.
	/// </summary>
	public GameObject settingIcon;

	void Start () 
	{
		enSonAcilan = PlayerPrefs.GetInt ("enSonAcilan");
		yuklenenSahne = PlayerPrefs.GetInt ("yuklenenSahne");
		settingIcon.gameObject.SetActive(false);
	}

	/// <summary>
	/// obj must carry a ButonNo component. In every case the equality test already satisfies the
	/// second test, so the rule reduces to buttonNo &lt;= enSonAcilan + 1.
	/// </summary>
	public void SahneyiAc(GameObject obj)
	{
		// Numbers outside 1 to 50 match no case, so the click does nothing.
		int buttonNo = obj.GetComponent<ButonNo> ().ButonNokac;
		switch (buttonNo) 
		{
			// Button 1 is the first of the five buttons that load Seh_01.
			case 1:
				// With enSonAcilan at its unset default 0, 0 <= 0 holds, so button 1 is open on a
				// fresh save.
				if (buttonNo == enSonAcilan || (buttonNo - 1) <= enSonAcilan) 
				{
					// This is written here so OyunBitti can later compare it with enSonAcilan.
					PlayerPrefs.SetInt ("yuklenenSahne", buttonNo);
					// LoadLevelAsync returns at once, so the two lines after it still run in this
					// scene before the switch.
					Application.LoadLevelAsync ("Seh_01");
					PlayerPrefs.SetInt ("acilanSahne",buttonNo);
					settingIcon.SetActive(true);
				}
				break;
			// Button 2 opens when enSonAcilan is 1 or more; with 0 the click is ignored.
			case 2:
				if (buttonNo == enSonAcilan || (buttonNo - 1) <= enSonAcilan) 
				{
					PlayerPrefs.SetInt ("yuklenenSahne", buttonNo);
					Application.LoadLevelAsync ("Seh_01");
					PlayerPrefs.SetInt ("acilanSahne",buttonNo);
					settingIcon.SetActive(true);
				}
				break;
			// Button 3 needs enSonAcilan of at least 2 and still uses Seh_01.
			case 3:
				if (buttonNo == enSonAcilan || (buttonNo - 1) <= enSonAcilan) 
				{
					PlayerPrefs.SetInt ("yuklenenSahne", buttonNo);
					Application.LoadLevelAsync ("Seh_01");
					PlayerPrefs.SetInt ("acilanSahne",buttonNo);
					settingIcon.SetActive(true);
				}
				break;
			// Button 4 opens with enSonAcilan 3; with 2 it stays locked.
			case 4:
				if (buttonNo == enSonAcilan || (buttonNo - 1) <= enSonAcilan) 
				{
					PlayerPrefs.SetInt ("yuklenenSahne", buttonNo);
					Application.LoadLevelAsync ("Seh_01");
					PlayerPrefs.SetInt ("acilanSahne",buttonNo);
					settingIcon.SetActive(true);
				}
				break;
			// Button 5 is the last of the Seh_01 block and needs enSonAcilan of at least 4.
			case 5:
				if (buttonNo == enSonAcilan || (buttonNo - 1) <= enSonAcilan) 
				{
					PlayerPrefs.SetInt ("yuklenenSahne", buttonNo);
					Application.LoadLevelAsync ("Seh_01");
					PlayerPrefs.SetInt ("acilanSahne",buttonNo);
					settingIcon.SetActive(true);
				}
				break;
			// Button 6 is the first on Seh_02 and needs enSonAcilan of at least 5.
			case 6:
				if (buttonNo == enSonAcilan || (buttonNo - 1) <= enSonAcilan) 
				{
					PlayerPrefs.SetInt ("yuklenenSahne", buttonNo);
					Application.LoadLevelAsync ("Seh_02");
					PlayerPrefs.SetInt ("acilanSahne",buttonNo);
					settingIcon.SetActive(true);
				}
				break;
			// Button 7 needs enSonAcilan 6 or more; Seh_02 covers buttons 6 to 10.
			case 7:
				if (buttonNo == enSonAcilan || (buttonNo - 1) <= enSonAcilan) 
				{
					PlayerPrefs.SetInt ("yuklenenSahne", buttonNo);
					Application.LoadLevelAsync ("Seh_02");
					PlayerPrefs.SetInt ("acilanSahne",buttonNo);
					settingIcon.SetActive(true);
				}
				break;
			// Button 8 needs enSonAcilan of at least 7.
			case 8:
				if (buttonNo == enSonAcilan || (buttonNo - 1) <= enSonAcilan) 
				{
					PlayerPrefs.SetInt ("yuklenenSahne", buttonNo);
					Application.LoadLevelAsync ("Seh_02");
					PlayerPrefs.SetInt ("acilanSahne",buttonNo);
					settingIcon.SetActive(true);
				}
				break;
			// Button 9 opens with enSonAcilan 8, not with 7.
			case 9:
				if (buttonNo == enSonAcilan || (buttonNo - 1) <= enSonAcilan) 
				{
					PlayerPrefs.SetInt ("yuklenenSahne", buttonNo);
					Application.LoadLevelAsync ("Seh_02");
					PlayerPrefs.SetInt ("acilanSahne",buttonNo);
					settingIcon.SetActive(true);
				}
				break;
			// Button 10 closes the Seh_02 block and needs enSonAcilan of at least 9.
			case 10:
				if (buttonNo == enSonAcilan || (buttonNo - 1) <= enSonAcilan) 
				{
					PlayerPrefs.SetInt ("yuklenenSahne", buttonNo);
					Application.LoadLevelAsync ("Seh_02");
					PlayerPrefs.SetInt ("acilanSahne",buttonNo);
					settingIcon.SetActive(true);
				}
				break;
			// Button 11 is the first on Seh_03 and needs enSonAcilan of at least 10.
			case 11:
				if (buttonNo == enSonAcilan || (buttonNo - 1) <= enSonAcilan) 
				{
					PlayerPrefs.SetInt ("yuklenenSahne", buttonNo);
					Application.LoadLevelAsync ("Seh_03");
					PlayerPrefs.SetInt ("acilanSahne",buttonNo);
					settingIcon.SetActive(true);
				}
				break;
			// Button 12 needs enSonAcilan 11 or higher and loads Seh_03.
			case 12:
				if (buttonNo == enSonAcilan || (buttonNo - 1) <= enSonAcilan) 
				{
					PlayerPrefs.SetInt ("yuklenenSahne", buttonNo);
					Application.LoadLevelAsync ("Seh_03");
					PlayerPrefs.SetInt ("acilanSahne",buttonNo);
					settingIcon.SetActive(true);
				}
				break;
			// Button 13 needs enSonAcilan of at least 12.
			case 13:
				if (buttonNo == enSonAcilan || (buttonNo - 1) <= enSonAcilan) 
				{
					PlayerPrefs.SetInt ("yuklenenSahne", buttonNo);
					Application.LoadLevelAsync ("Seh_03");
					PlayerPrefs.SetInt ("acilanSahne",buttonNo);
					settingIcon.SetActive(true);
				}
				break;
			// Button 14 opens with enSonAcilan 13, not with 12.
			case 14:
				if (buttonNo == enSonAcilan || (buttonNo - 1) <= enSonAcilan) 
				{
					PlayerPrefs.SetInt ("yuklenenSahne", buttonNo);
					Application.LoadLevelAsync ("Seh_03");
					PlayerPrefs.SetInt ("acilanSahne",buttonNo);
					settingIcon.SetActive(true);
				}
				break;
			// Button 15 is the last on Seh_03 and needs enSonAcilan of at least 14.
			case 15:
				if (buttonNo == enSonAcilan || (buttonNo - 1) <= enSonAcilan) 
				{
					PlayerPrefs.SetInt ("yuklenenSahne", buttonNo);
					Application.LoadLevelAsync ("Seh_03");
					PlayerPrefs.SetInt ("acilanSahne",buttonNo);
					settingIcon.SetActive(true);
				}
				break;
			// Button 16 is the first on Seh_04 and needs enSonAcilan of at least 15.
			case 16:
				if (buttonNo == enSonAcilan || (buttonNo - 1) <= enSonAcilan) 
				{
					PlayerPrefs.SetInt ("yuklenenSahne", buttonNo);
					Application.LoadLevelAsync ("Seh_04");
					PlayerPrefs.SetInt ("acilanSahne",buttonNo);
					settingIcon.SetActive(true);
				}
				break;
			// Button 17 needs enSonAcilan 16 or higher; Seh_04 covers 16 to 20.
			case 17:
				if (buttonNo == enSonAcilan || (buttonNo - 1) <= enSonAcilan) 
				{
					PlayerPrefs.SetInt ("yuklenenSahne", buttonNo);
					Application.LoadLevelAsync ("Seh_04");
					PlayerPrefs.SetInt ("acilanSahne",buttonNo);
					settingIcon.SetActive(true);
				}
				break;
			// Button 18 needs enSonAcilan of at least 17.
			case 18:
				if (buttonNo == enSonAcilan || (buttonNo - 1) <= enSonAcilan) 
				{
					PlayerPrefs.SetInt ("yuklenenSahne", buttonNo);
					Application.LoadLevelAsync ("Seh_04");
					PlayerPrefs.SetInt ("acilanSahne",buttonNo);
					settingIcon.SetActive(true);
				}
				break;
			// Button 19 opens with enSonAcilan 18, not with 17.
			case 19:
				if (buttonNo == enSonAcilan || (buttonNo - 1) <= enSonAcilan) 
				{
					PlayerPrefs.SetInt ("yuklenenSahne", buttonNo);
					Application.LoadLevelAsync ("Seh_04");
					PlayerPrefs.SetInt ("acilanSahne",buttonNo);
					settingIcon.SetActive(true);
				}
				break;
			// Button 20 is the last on Seh_04 and needs enSonAcilan of at least 19.
			case 20:
				if (buttonNo == enSonAcilan || (buttonNo - 1) <= enSonAcilan) 
				{
					PlayerPrefs.SetInt ("yuklenenSahne", buttonNo);
					Application.LoadLevelAsync ("Seh_04");
					PlayerPrefs.SetInt ("acilanSahne",buttonNo);
					settingIcon.SetActive(true);
				}
				break;
			// Button 21 is the first on Seh_05 and needs enSonAcilan of at least 20.
			case 21:
				if (buttonNo == enSonAcilan || (buttonNo - 1) <= enSonAcilan) 
				{
					PlayerPrefs.SetInt ("yuklenenSahne", buttonNo);
					Application.LoadLevelAsync ("Seh_05");
					PlayerPrefs.SetInt ("acilanSahne",buttonNo);
					settingIcon.SetActive(true);
				}
				break;
			// Button 22 needs enSonAcilan 21 or higher; Seh_05 covers 21 to 25.
			case 22:
				if (buttonNo == enSonAcilan || (buttonNo - 1) <= enSonAcilan) 
				{
					PlayerPrefs.SetInt ("yuklenenSahne", buttonNo);
					Application.LoadLevelAsync ("Seh_05");
					PlayerPrefs.SetInt ("acilanSahne",buttonNo);
					settingIcon.SetActive(true);
				}
				break;
			// Button 23 needs enSonAcilan of at least 22.
			case 23:
				if (buttonNo == enSonAcilan || (buttonNo - 1) <= enSonAcilan) 
				{
					PlayerPrefs.SetInt ("yuklenenSahne", buttonNo);
					Application.LoadLevelAsync ("Seh_05");
					PlayerPrefs.SetInt ("acilanSahne",buttonNo);
					settingIcon.SetActive(true);
				}
				break;
			// Button 24 opens with enSonAcilan 23, not with 22.
			case 24:
				if (buttonNo == enSonAcilan || (buttonNo - 1) <= enSonAcilan) 
				{
					PlayerPrefs.SetInt ("yuklenenSahne", buttonNo);
					Application.LoadLevelAsync ("Seh_05");
					PlayerPrefs.SetInt ("acilanSahne",buttonNo);
					settingIcon.SetActive(true);
				}
				break;
			// Button 25 is the last on Seh_05 and needs enSonAcilan of at least 24.
			case 25:
				if (buttonNo == enSonAcilan || (buttonNo - 1) <= enSonAcilan) 
				{
					PlayerPrefs.SetInt ("yuklenenSahne", buttonNo);
					Application.LoadLevelAsync ("Seh_05");
					PlayerPrefs.SetInt ("acilanSahne",buttonNo);
					settingIcon.SetActive(true);
				}
				break;
			// Button 26 is the first on Seh_06 and needs enSonAcilan of at least 25.
			case 26:
				if (buttonNo == enSonAcilan || (buttonNo - 1) <= enSonAcilan) 
				{
					PlayerPrefs.SetInt ("yuklenenSahne", buttonNo);
					Application.LoadLevelAsync ("Seh_06");
					PlayerPrefs.SetInt ("acilanSahne",buttonNo);
					settingIcon.SetActive(true);
				}
				break;
			// Button 27 needs enSonAcilan 26 or higher; Seh_06 covers 26 to 30.
			case 27:
				if (buttonNo == enSonAcilan || (buttonNo - 1) <= enSonAcilan) 
				{
					PlayerPrefs.SetInt ("yuklenenSahne", buttonNo);
					Application.LoadLevelAsync ("Seh_06");
					PlayerPrefs.SetInt ("acilanSahne",buttonNo);
					settingIcon.SetActive(true);
				}
				break;
			// Button 28 needs enSonAcilan of at least 27.
			case 28:
				if (buttonNo == enSonAcilan || (buttonNo - 1) <= enSonAcilan) 
				{
					PlayerPrefs.SetInt ("yuklenenSahne", buttonNo);
					Application.LoadLevelAsync ("Seh_06");
					PlayerPrefs.SetInt ("acilanSahne",buttonNo);
					settingIcon.SetActive(true);
				}
				break;
			// Button 29 opens with enSonAcilan 28, not with 27.
			case 29:
				if (buttonNo == enSonAcilan || (buttonNo - 1) <= enSonAcilan) 
				{
					PlayerPrefs.SetInt ("yuklenenSahne", buttonNo);
					Application.LoadLevelAsync ("Seh_06");
					PlayerPrefs.SetInt ("acilanSahne",buttonNo);
					settingIcon.SetActive(true);
				}
				break;
			// Button 30 is the last on Seh_06 and needs enSonAcilan of at least 29.
			case 30:
				if (buttonNo == enSonAcilan || (buttonNo - 1) <= enSonAcilan) 
				{
					PlayerPrefs.SetInt ("yuklenenSahne", buttonNo);
					Application.LoadLevelAsync ("Seh_06");
					PlayerPrefs.SetInt ("acilanSahne",buttonNo);
					settingIcon.SetActive(true);
				}
				break;
			// Button 31 is the first on Seh_07 and needs enSonAcilan of at least 30.
			case 31:
				if (buttonNo == enSonAcilan || (buttonNo - 1) <= enSonAcilan) 
				{
					PlayerPrefs.SetInt ("yuklenenSahne", buttonNo);
					Application.LoadLevelAsync ("Seh_07");
					PlayerPrefs.SetInt ("acilanSahne",buttonNo);
					settingIcon.SetActive(true);
				}
				break;
			// Button 32 needs enSonAcilan 31 or higher; Seh_07 covers 31 to 35.
			case 32:
				if (buttonNo == enSonAcilan || (buttonNo - 1) <= enSonAcilan) 
				{
					PlayerPrefs.SetInt ("yuklenenSahne", buttonNo);
					Application.LoadLevelAsync ("Seh_07");
					PlayerPrefs.SetInt ("acilanSahne",buttonNo);
					settingIcon.SetActive(true);
				}
				break;
			// Button 33 needs enSonAcilan of at least 32.
			case 33:
				if (buttonNo == enSonAcilan || (buttonNo - 1) <= enSonAcilan) 
				{
					PlayerPrefs.SetInt ("yuklenenSahne", buttonNo);
					Application.LoadLevelAsync ("Seh_07");
					PlayerPrefs.SetInt ("acilanSahne",buttonNo);
					settingIcon.SetActive(true);
				}
				break;
			// Button 34 opens with enSonAcilan 33, not with 32.
			case 34:
				if (buttonNo == enSonAcilan || (buttonNo - 1) <= enSonAcilan) 
				{
					PlayerPrefs.SetInt ("yuklenenSahne", buttonNo);
					Application.LoadLevelAsync ("Seh_07");
					PlayerPrefs.SetInt ("acilanSahne",buttonNo);
					settingIcon.SetActive(true);
				}
				break;
			// Button 35 is the last on Seh_07 and needs enSonAcilan of at least 34.
			case 35:
				if (buttonNo == enSonAcilan || (buttonNo - 1) <= enSonAcilan) 
				{
					PlayerPrefs.SetInt ("yuklenenSahne", buttonNo);
					Application.LoadLevelAsync ("Seh_07");
					PlayerPrefs.SetInt ("acilanSahne",buttonNo);
					settingIcon.SetActive(true);
				}
				break;
			// Button 36 is the first on Seh_08 and needs enSonAcilan of at least 35.
			case 36:
				if (buttonNo == enSonAcilan || (buttonNo - 1) <= enSonAcilan) 
				{
					PlayerPrefs.SetInt ("yuklenenSahne", buttonNo);
					Application.LoadLevelAsync ("Seh_08");
					PlayerPrefs.SetInt ("acilanSahne",buttonNo);
					settingIcon.SetActive(true);
				}
				break;
			// Button 37 needs enSonAcilan 36 or higher; Seh_08 covers 36 to 40.
			case 37:
				if (buttonNo == enSonAcilan || (buttonNo - 1) <= enSonAcilan) 
				{
					PlayerPrefs.SetInt ("yuklenenSahne", buttonNo);
					Application.LoadLevelAsync ("Seh_08");
					PlayerPrefs.SetInt ("acilanSahne",buttonNo);
					settingIcon.SetActive(true);
				}
				break;
			// Button 38 needs enSonAcilan of at least 37.
			case 38:
				if (buttonNo == enSonAcilan || (buttonNo - 1) <= enSonAcilan) 
				{
					PlayerPrefs.SetInt ("yuklenenSahne", buttonNo);
					Application.LoadLevelAsync ("Seh_08");
					PlayerPrefs.SetInt ("acilanSahne",buttonNo);
					settingIcon.SetActive(true);
				}
				break;
			// Button 39 opens with enSonAcilan 38, not with 37.
			case 39:
				if (buttonNo == enSonAcilan || (buttonNo - 1) <= enSonAcilan) 
				{
					PlayerPrefs.SetInt ("yuklenenSahne", buttonNo);
					Application.LoadLevelAsync ("Seh_08");
					PlayerPrefs.SetInt ("acilanSahne",buttonNo);
					settingIcon.SetActive(true);
				}
				break;
			// Button 40 is the last on Seh_08 and needs enSonAcilan of at least 39.
			case 40:
				if (buttonNo == enSonAcilan || (buttonNo - 1) <= enSonAcilan) 
				{
					PlayerPrefs.SetInt ("yuklenenSahne", buttonNo);
					Application.LoadLevelAsync ("Seh_08");
					PlayerPrefs.SetInt ("acilanSahne",buttonNo);
					settingIcon.SetActive(true);
				}
				break;
			// Button 41 is the first on Seh_09 and needs enSonAcilan of at least 40.
			case 41:
				if (buttonNo == enSonAcilan || (buttonNo - 1) <= enSonAcilan) 
				{
					PlayerPrefs.SetInt ("yuklenenSahne", buttonNo);
					Application.LoadLevelAsync ("Seh_09");
					PlayerPrefs.SetInt ("acilanSahne",buttonNo);
					settingIcon.SetActive(true);
				}
				break;
			// Button 42 needs enSonAcilan 41 or higher; Seh_09 covers 41 to 45.
			case 42:
				if (buttonNo == enSonAcilan || (buttonNo - 1) <= enSonAcilan) 
				{
					PlayerPrefs.SetInt ("yuklenenSahne", buttonNo);
					Application.LoadLevelAsync ("Seh_09");
					PlayerPrefs.SetInt ("acilanSahne",buttonNo);
					settingIcon.SetActive(true);
				}
				break;
			// Button 43 needs enSonAcilan of at least 42.
			case 43:
				if (buttonNo == enSonAcilan || (buttonNo - 1) <= enSonAcilan) 
				{
					PlayerPrefs.SetInt ("yuklenenSahne", buttonNo);
					Application.LoadLevelAsync ("Seh_09");
					PlayerPrefs.SetInt ("acilanSahne",buttonNo);
					settingIcon.SetActive(true);
				}
				break;
			// Button 44 opens with enSonAcilan 43, not with 42.
			case 44:
				if (buttonNo == enSonAcilan || (buttonNo - 1) <= enSonAcilan) 
				{
					PlayerPrefs.SetInt ("yuklenenSahne", buttonNo);
					Application.LoadLevelAsync ("Seh_09");
					PlayerPrefs.SetInt ("acilanSahne",buttonNo);
					settingIcon.SetActive(true);
				}
				break;
			// Button 45 is the last on Seh_09 and needs enSonAcilan of at least 44.
			case 45:
				if (buttonNo == enSonAcilan || (buttonNo - 1) <= enSonAcilan) 
				{
					PlayerPrefs.SetInt ("yuklenenSahne", buttonNo);
					Application.LoadLevelAsync ("Seh_09");
					PlayerPrefs.SetInt ("acilanSahne",buttonNo);
					settingIcon.SetActive(true);
				}
				break;
			// Button 46 is the first on Seh_10 and needs enSonAcilan of at least 45.
			case 46:
				if (buttonNo == enSonAcilan || (buttonNo - 1) <= enSonAcilan) 
				{
					PlayerPrefs.SetInt ("yuklenenSahne", buttonNo);
					Application.LoadLevelAsync ("Seh_10");
					PlayerPrefs.SetInt ("acilanSahne",buttonNo);
					settingIcon.SetActive(true);
				}
				break;
			// Button 47 needs enSonAcilan 46 or higher; Seh_10 covers 46 to 50.
			case 47:
				if (buttonNo == enSonAcilan || (buttonNo - 1) <= enSonAcilan) 
				{
						PlayerPrefs.SetInt ("yuklenenSahne", buttonNo);
						Application.LoadLevelAsync ("Seh_10");
						PlayerPrefs.SetInt ("acilanSahne",buttonNo);
						settingIcon.SetActive(true);
				}
				break;
			// Button 48 needs enSonAcilan of at least 47.
			case 48:
				if (buttonNo == enSonAcilan || (buttonNo - 1) <= enSonAcilan) 
				{
						PlayerPrefs.SetInt ("yuklenenSahne", buttonNo);
						Application.LoadLevelAsync ("Seh_10");
						PlayerPrefs.SetInt ("acilanSahne",buttonNo);
						settingIcon.SetActive(true);
				}
				break;
			// Button 49 opens with enSonAcilan 48, not with 47.
			case 49:
				if (buttonNo == enSonAcilan || (buttonNo - 1) <= enSonAcilan) 
				{
						PlayerPrefs.SetInt ("yuklenenSahne", buttonNo);
						Application.LoadLevelAsync ("Seh_10");
						PlayerPrefs.SetInt ("acilanSahne",buttonNo);
						settingIcon.SetActive(true);
				}
				break;
			// Button 50 is the highest number handled; any larger number falls past every case.
			case 50:
				if (buttonNo == enSonAcilan || (buttonNo - 1) <= enSonAcilan) 
				{
					PlayerPrefs.SetInt ("yuklenenSahne", buttonNo);
					Application.LoadLevelAsync ("Seh_10");
					PlayerPrefs.SetInt ("acilanSahne",buttonNo);
					settingIcon.SetActive(true);
				}
				break;
		}
	}

}
