/*
 * Shows a reward popup that counts up the earned xP, plays staggered grow-and-fade effects, and
 * adds the amount to the saved total. Awake registers the single instance and caches the popup
 * parts into statics; DoCoroutine starts the count on that instance. The amount is ikramiye,
 * picked from ikramiyeL by the saved secilenMekan index, minus a per-star deduction from
 * Settings.hediyeAzaltma. Kapat closes the popup and loads the Magaza scene.
 */
using UnityEngine;
using System.Collections;

public enum Binalar{
	None,
	Kale,
	Balon,
	Okcu,
	Havan,
	Isinlama,
	Dondurucu	
}

public enum Kaynak{
	Altin,
	Kristal
}


public class SayiSayar : MonoBehaviour {


	int totalXp;

	public static SayiSayar instance;
	
	static GameObject sayiSayarAna;
	
	public static UILabel sayiLBL;
	public static UILabel mesaj;
	
	public static UILabel okLBL;
	
	public static UISprite yildizSPR;
	public static UISprite okSPR;
	
	public AudioClip saymaSesi;
	public AudioClip saymaSesiSon;
	
	Animation anim;
	
	/// <summary>
	/// Base reward per secilenMekan index 0 to 9; a larger saved index throws when Awake reads it.
	/// </summary>
	int[] ikramiyeL = new int[] {200,300,400,500,600,700,800,900,1000,1100};

	Settings _settings;

	int[] hediyeAzaltma;
	

	void Awake(){
		instance	= this;
		
		sayiSayarAna		=	transform.FindChild ("Popup").gameObject;
		
		sayiLBL				=	sayiSayarAna.transform.FindChild ("sayiLBL").GetComponent<UILabel>();
		yildizSPR			=	sayiSayarAna.transform.FindChild ("yildizSPR").GetComponent<UISprite>();
		
		okSPR				=	sayiSayarAna.transform.FindChild ("okSPR").GetComponent<UISprite>();
		okLBL				=	sayiSayarAna.transform.FindChild ("okLBL").GetComponent<UILabel>();
		
		anim				=	GetComponent<Animation>();

		_settings			=	GameObject.FindGameObjectWithTag("nguiCam").GetComponent<Settings>();		
		hediyeAzaltma		=	_settings.hediyeAzaltma;
		
		yildizSPR.enabled	=	false;

		secilenMekan		=	PlayerPrefs.GetInt("secilenMekan");
		
		ikramiye			=	ikramiyeL[secilenMekan];


	}	
	
	public static string[] yildizSTR = new string[] {"birYildiz","ikiYildiz","ucYildiz"};
	
	void Start ()
	{
		
	}
	
	
	int ikramiye;
	int secilenMekan;
	
	
	public static void DoCoroutine(int kacYildiz){
		
		instance.StartCoroutine(instance.SayIE(kacYildiz));

	}
	
	int mevSayi, azaltmaSay, toplamSay;
	
	float saniyeSay;
	
	public IEnumerator SayIE(int kacYildiz)
	{
		transform.parent.GetComponent<AudioSource>().Stop();

		GetComponent<AudioSource>().clip	= saymaSesi;
		GetComponent<AudioSource>().Play();		
		GetComponent<AudioSource>().loop		= true;
		
		// kacYildiz indexes hediyeAzaltma directly, so it must lie within that array.
		azaltmaSay	=	hediyeAzaltma [kacYildiz];
		Debug.Log (azaltmaSay);

		anim.Play("popupOpen");
		
		// Example: secilenMekan 2 gives ikramiye 400; with a deduction of 100 the total is 300,
		// and the label counts 251 up to 300.
		toplamSay	=	ikramiye - azaltmaSay;
	
		mevSayi		=	toplamSay - 50;
		while (mevSayi < toplamSay) 
		{
		
			// Each step waits at least one frame, so the 50 steps take roughly 50 frames.
			yield return new WaitForSeconds (Time.deltaTime);
			mevSayi++;
			sayiLBL.text	=	mevSayi.ToString ();

		}
		
		sayiLBL.text = mevSayi.ToString () + " xP";

		StartCoroutine (BuyumeEfektIE (sayiLBL.gameObject));
		
		yield return new WaitForSeconds(0.5f);
		
		GetComponent<AudioSource>().loop		= false;

		GetComponent<AudioSource>().clip	= saymaSesiSon;
		GetComponent<AudioSource>().Play();
		
		StartCoroutine (BuyumeEfektIE (yildizSPR.gameObject));
		
		yield return new WaitForSeconds(0.3f);
		
		StartCoroutine (BuyumeEfektIE (okSPR.gameObject));
		
		yield return new WaitForSeconds(0.5f);
		
		StartCoroutine (BuyumeEfektIE (okLBL.gameObject));
		
		// The total is saved only after about 1.3 seconds of waits, once the last effect has
		// started.
		totalXp		=	PlayerPrefs.GetInt("totalXP");
		totalXp		+=	toplamSay;
		
		PlayerPrefs.SetInt("totalXP",totalXp);

	}
	
	public void Kapat(){
		
		anim.Play ("popupClose");
		
		Application.LoadLevel ("Magaza");
		
	}
	
	IEnumerator BuyumeEfektIE(GameObject gelenObj){
		
		
		// The original is turned on, as Awake hides yildizSPR, and a copy is animated over it so
		// the original stays at full size.
		if (gelenObj.GetComponent<UILabel>())
						gelenObj.GetComponent<UILabel>().enabled	= true;
		else
						gelenObj.GetComponent<UISprite> ().enabled	= true;

		GameObject kopyaObj	=	(GameObject)Instantiate (gelenObj, gelenObj.transform.position, Quaternion.identity);
		kopyaObj.transform.parent	 	= gelenObj.transform.parent;
		kopyaObj.transform.localScale	= gelenObj.transform.localScale;

		saniyeSay = 0;
				
		float s0 = 0, s1 = 1;

		while(saniyeSay < 1){
						
			// s0 eases toward 1: with deltaTime 0.02 the first step gives 0.04, so alpha 0.92 and
			// a scale gain of 0.002; alpha reaches 0 once s0 is 0.5.
			s0 =Mathf.Lerp(s0,s1,Time.deltaTime * 2);
			
			saniyeSay += Time.deltaTime;
			yield return new WaitForSeconds(Time.deltaTime);
			
				Vector3 locS	=	kopyaObj.transform.localScale;
				// All three axes grow from the x scale, so a copy with unequal axes becomes
				// uniform.
				kopyaObj.transform.localScale = new Vector3(locS.x + s0/20, locS.x + s0/20, locS.x + s0/20);

			if(kopyaObj.GetComponent<UILabel>()){
				
				kopyaObj.GetComponent<UILabel>().color		= new Color(1f,1f,1f, 1 - s0 * 2);
				
			}else{

				kopyaObj.GetComponent<UISprite>().color		= new Color(1f,1f,1f, 1 - s0 * 2);

			}



		}
		
	}
	
	
	
}
