/*
 * OldunBTNAction reloads the current scene. BasardinBTNAction may raise enSonAcilan, then loads
 * Menu.
 */
using UnityEngine;

public class OyunBitti : MonoBehaviour {

	public GameObject oldunBTN;
	public GameObject basardinBTN;

	private int toplamZombie;
	private int yuklenenSahne;
	private int enSonAcilan;

	private int hangiChart;
	
	void Start () {

	}

	public void OldunBTNAction()
	{
		Application.LoadLevel (Application.loadedLevelName);
	}

	public void BasardinBTNAction()
	{
		enSonAcilan = PlayerPrefs.GetInt ("enSonAcilan");
		yuklenenSahne = PlayerPrefs.GetInt ("yuklenenSahne");
		// enSonAcilan only advances when the played number is exactly one past it. With
		// enSonAcilan 3 and yuklenenSahne 4 it becomes 4; replaying 2 leaves it at 3.
		if (enSonAcilan == yuklenenSahne-1) 
		{
			PlayerPrefs.SetInt ("enSonAcilan",yuklenenSahne);
		}
		Application.LoadLevel ("Menu");
	}

}
