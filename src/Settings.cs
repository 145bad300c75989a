/*
 * Runs one timed shooting round. Awake spawns the player prefab for the saved weapon and reads the
 * level from "secilenMekan" to set the bullet, zombie and time limits. A delayed coroutine then
 * mounts the saved scope. FixedUpdate counts down while zombies remain. Running out of time or
 * bullets shows a message and an ad, then reloads the level. Killing every zombie awards stars and
 * later returns to "Magaza".
 */
using System;
using UnityEngine;
using System.Collections;

public class Settings : MonoBehaviour
{
	
	int sahneNo;
	
	/// <summary>
	/// Per-level tables indexed by the saved level number, so valid numbers are 0 to 9; level 5,
	/// for example, gives 5 zombies, 15 bullets and 70 seconds.
	/// </summary>
	int[] BolumZombieSayisi = {3, 3, 3, 3, 3, 5, 5, 5, 6 ,7};
	int[] BolumMermiSayisi = {8, 8, 10, 12, 15, 15, 15, 15, 18 ,20};
	int[] BolumSaniye = {100, 90, 80, 70, 70, 70, 70, 70, 70 ,70};
	
	public int[] hediyeAzaltma = {500, 300, 0};
	/// <summary>
	/// Remaining-second thresholds for the star rating in BasardinBTN.
	/// </summary>
	int[] basariSaniye = {10, 30};
	[HideInInspector]
	public int mevcutZombie;
	[HideInInspector]
	public int toplamZombi;
	[HideInInspector]
	public int mevcutMermi;
	[HideInInspector]
	public int toplamMermi;
	public GameObject oldunBTN;
	public GameObject basardinBTN;
	
	int toplamSure;
	
	int paraliSaniye;
	public UILabel KalanSureGosterge;
	public UILabel kalanZombieLBL;
	public UILabel kalanMermiLBL;
	public Light isik;
	Transform player;
	
	public UILabel totalxPLBL;
	public UILabel artiXPLBL;
	
	GameObject Durbun;
	GameObject Player;

    public GameObject kontrolPNL;

    public Transform loadANA;
	
	int secSilInt;
	int secDurInt;
	
	int kacYildiz;
	
	// Use this for initialization
	void Awake ()
	{
		secSilInt = PlayerPrefs.GetInt("secilenSilah");
		secDurInt = PlayerPrefs.GetInt("secilenDurbun");
		Player = Resources.Load("Player_"+secSilInt.ToString()) as GameObject ;
		Instantiate(Player, new Vector3(0f,3f,0f), Quaternion.identity);
		
		// Sets timeScale to 1 so the round runs at normal speed when the scene starts.
		Time.timeScale = 1;
		
		
		sahneNo = SahneNoBul();
		toplamMermi = BolumMermiSayisi[sahneNo];
		mevcutMermi = toplamMermi;
		kalanMermiLBL.text = toplamMermi.ToString();
		
		StartCoroutine("DurbunUretIE");
	}
	
	void Start()
	{
		paraliSaniye = PlayerPrefs.GetInt("paraliSaniye");
		
		toplamSure = BolumSaniye[SahneNoBul()];
		Debug.Log(toplamSure);
		
		toplamZombi = BolumZombieSayisi[sahneNo];
		mevcutZombie = toplamZombi;
		kalanZombieLBL.text = toplamZombi.ToString();
		
		int xyz = UnityEngine.Random.Range(0,100);
		
		reklamPRF = Resources.Load<GameObject>("ReklamPRF");
        Instantiate(reklamPRF, new Vector3(0f, 0f, 0f), transform.rotation);
		
		totalxPLBL.text = 0 + " xP";
	}
	
	GameObject reklamPRF;
	
	/// <summary>
	/// Waits 0.2 seconds before finding the object tagged "durbunYeriTAG", then parents the scope
	/// to it at local origin with the mount's rotation.
	/// </summary>
	IEnumerator DurbunUretIE()
	{
		yield return new WaitForSeconds(0.2f);
		
		GameObject durbunPRF = Resources.Load("Durbun_PRF_"+secDurInt.ToString()) as GameObject ;
		Durbun = Instantiate(durbunPRF, transform.position, Quaternion.identity) as GameObject;
		Transform durbunYeri = GameObject.FindGameObjectWithTag("durbunYeriTAG").transform;
		
		Durbun.transform.parent = durbunYeri;
		Durbun.transform.localPosition = new Vector3(0, 0, 0);
		Durbun.transform.rotation = durbunYeri.rotation;
	}
	
	void Update() {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Time.timeScale = 1;
            LoadLevel("Magaza");
        }
    }

	bool sureBittiBL = false;
	
	public void SureBitti()
	{
		sureBittiBL = true;
		GetComponent<AudioSource>().Stop();
        kontrolPNL.SetActive(false);
        MessageBox.Show(Localization.Get("MBTIME"), MessageBoxType.OnlyOk, AlertType.Unlem);
		StartCoroutine("ReklamIE");
	}
	
	public void MermiBitti()
	{
		GetComponent<AudioSource>().Stop();
        kontrolPNL.SetActive(false);
        MessageBox.Show(Localization.Get("MBBULLET"), MessageBoxType.OnlyOk, AlertType.Unlem);
		StartCoroutine("ReklamIE");
	}
	
	IEnumerator ReklamIE()
	{
		yield return new WaitForSeconds(1);
		reklamPRF.GetComponent<ReklamIsleri>().ReklamGoster();
		LoadLevel(Application.loadedLevelName);
	}
	
	IEnumerator BasardinIE()
	{
		yield return new WaitForSeconds(3);
		BasardinBTN();
	}
	
	public void BasardinBTN()
	{
        kontrolPNL.SetActive(false);
		// Stars come from the remaining time: 5 seconds gives 0, 25 gives 1 and 40 gives 2. At 0
		// or below no branch runs, so kacYildiz keeps its previous value.
		if (kalanSure > 0 && kalanSure < basariSaniye[0])
		{
			kacYildiz = 0;
		}
		else if (kalanSure >= basariSaniye[0] && kalanSure < basariSaniye[1])
		{
			kacYildiz = 1;
		}
		else if (kalanSure >= basariSaniye[1])
		{
			kacYildiz = 2;
		}
		
		SayiSayar.DoCoroutine(kacYildiz);
		
		StartCoroutine("MagazayaDonIE");
	}
	
	IEnumerator MagazayaDonIE()
	{
		yield return new WaitForSeconds(10f);
        LoadLevel("Magaza");
    }
	
	/// <summary>
	/// This physics-step clock stops once time has run out or every zombie is dead.
	/// </summary>
	void FixedUpdate()
	{
		if (sureBittiBL == false && mevcutZombie > 0)
		{
			KalanSure();
		}
	}
	
	float saniye = 0;
	int gecenSure = 0;
	
	int kalanSure = 0;
	
	/// <summary>
	/// Adds up deltaTime and counts one whole second each time the sum reaches 1. With toplamSure
	/// 70, the label reaches 0 after about 70 seconds, and SureBitti then sets the flag that stops
	/// further calls.
	/// </summary>
	void KalanSure()
	{
		if (saniye >= 1)
		{
			saniye = 0;
			gecenSure += 1;
		}
		saniye += Time.deltaTime;
		kalanSure = toplamSure - gecenSure;
		KalanSureGosterge.text = kalanSure.ToString();
		
		if (toplamSure - gecenSure <= 0)
		{
			SureBitti();
		}
	}
	
	public void KalanZombie()
	{
		mevcutZombie -= 1;
		kalanZombieLBL.text = mevcutZombie.ToString();
		if (mevcutZombie <= 0)
		{
			BasardinBTN();
		}
	}
	
	int kalanMermi;
	
	/// <summary>
	/// The ammo count and the out-of-ammo check are applied one second later; the round fails only
	/// if kalanMermi is 0 and zombies remain.
	/// </summary>
	public void KalanMermi(int gelenSayi)
	{
		kalanMermi = gelenSayi;
		StartCoroutine("KalanMermiIE");
	}
	
	IEnumerator KalanMermiIE()
	{
		yield return new WaitForSeconds(1f);
		kalanMermiLBL.text = kalanMermi.ToString();
		if (kalanMermi == 0 && mevcutZombie > 0)
		{
			MermiBitti();
		}
	}
	
	private int SahneNoBul()
	{
		return PlayerPrefs.GetInt("secilenMekan");
	}
	
	int satFiy;
	float trnsArt;
	
	int totalXP;
	int curXp;
	
	public void ArtixPlBL(int gelenSatFiy)
	{
		satFiy = gelenSatFiy;
		StartCoroutine("ArtixPlBLiE");
	}
	
	/// <summary>
	/// Saves the reward into "totalXP" at once and adds it to this round's curXp. Each step then
	/// fades in the "+N xP" label and moves it 3×deltaTime of the way toward the total label. Once
	/// the distance measured before the move is under 5 units, it shows curXp, hides and parks the
	/// label, and stops the coroutine.
	/// </summary>
	IEnumerator ArtixPlBLiE()
	{
		totalXP = PlayerPrefs.GetInt("totalXP");
		totalXP += satFiy;
		PlayerPrefs.SetInt("totalXP", totalXP);
		curXp += satFiy;
		
		artiXPLBL.enabled = true;
		artiXPLBL.text = "+"+ satFiy + "xP";
		while(true)
		{
			
			Vector3 aXP = artiXPLBL.transform.localPosition;  float mes = Vector3.Distance(artiXPLBL.transform.localPosition, totalxPLBL.transform.localPosition);
			trnsArt += 0.03f;   artiXPLBL.color = new Color (1f, 1f, 1f, trnsArt);
			artiXPLBL.transform.localPosition = Vector3.Lerp(aXP, totalxPLBL.transform.localPosition, Time.deltaTime * 3f);
			
			yield return new WaitForSeconds(Time.deltaTime);
			if (mes < 5)
			{
				totalxPLBL.text = curXp + " xP";
				artiXPLBL.enabled = false;
				artiXPLBL.transform.localPosition = new Vector3(-400f, -400f, 0f);
				StopCoroutine("ArtixPlBLiE");
			}
		}
	}
	
	/// <summary>
	/// Shows the loadANA overlay, then starts loading the scene asynchronously.
	/// </summary>
	void LoadLevel(string levelName)
	{
        loadANA.gameObject.SetActive(true);
        Application.LoadLevelAsync(levelName);
    }
}
