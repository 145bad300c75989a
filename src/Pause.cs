/*
 * Button handlers for pause, resume, menu, quit, reset and buy panels. Pausing hides the controls,
 * ends zoom, freezes time and shows an OK/Cancel dialog whose OK loads the Magaza scene and whose
 * Cancel resumes.
 */
using UnityEngine;

public class Pause : MonoBehaviour {
	public GameObject pausePNL;
	public GameObject buyPNL;
	public GameObject controlPNL;
	public GameObject zoomKont;
	bool PauseBL=false;
	public void PauseV()
	{
		pausePNL.SetActive (true);
		controlPNL.SetActive (false);

		GameObject.FindGameObjectWithTag("gun").GetComponent<Gun>().Zooming = false;
		
		GetComponent<SilahKontrol>().ZoomBitir();
		zoomKont.SetActive (false);
		// A timeScale of 0 freezes the game. ResumeV and MenuV set it back to 1.
		Time.timeScale = 0f;

		MessageBox.Show( Localization.Get("MAINM") , MessageBoxType.OkCancel, AlertType.Question );
		// The handlers are added with += each time PauseV runs.
		MessageBox.messageOk += () => { MenuV(); };
		MessageBox.messageCancel += () => { ResumeV(); };
		Debug.Log("PPPPPPP");
	}

	public void ResumeV()
	{
		pausePNL.SetActive (false);
		controlPNL.SetActive (true);
		GetComponent<SilahKontrol>().ZoomBitir();
		Time.timeScale = 1f;
	}
	public void MenuV()
	{
		Time.timeScale = 1f;
		Application.LoadLevel("Magaza");
	}
	public void QuitV()
	{
		Application.Quit();
	}
	public void ResetV()
	{
		// Reset erases every saved PlayerPrefs key and then passes through resume into the Magaza
		// scene.
		PlayerPrefs.DeleteAll();
		ResumeV();
		MenuV();
	}
	public void BuyV()
	{
		buyPNL.SetActive (true);
		pausePNL.SetActive (false);
		controlPNL.SetActive (false);
	}
}
