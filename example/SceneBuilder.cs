/*
 * Assembles each scene and prefab from plain objects and the game's components, and wires the
 * fields that scene files would otherwise set. Register hands these builders to Engine by name, so
 * a later LoadLevel or prefab lookup runs them. Each scene builder first clears Buttons and then
 * fills it as it creates button objects, so Program's press command reaches only the current
 * scene's buttons; Program also checks that the button object is active. Child, Label and Button
 * are the shared helpers that parent, deactivate and register the objects.
 */
using System.Collections.Generic;
using System.Reflection;
using Aubergine;
using UnityEngine;
using UnityEngine.AI;

/// <summary>
/// Builds in code what the game's scene files and prefabs hold, from the game's own classes, and
/// registers each with the engine stand-in under the name that the code loads it by.
/// </summary>
public static class SceneBuilder
{
	/// <summary>
	/// The current scene's buttons by name: the button, and the object and method that NGUI's
	/// button message calls, with the value that it passes.
	/// </summary>
	public static readonly Dictionary<string, (GameObject button, GameObject target, string method, object value)> Buttons =
		new Dictionary<string, (GameObject, GameObject, string, object)>();

	/// <summary>
	/// Must run before the first scene load; Program.Main calls it before loading Menu.
	/// </summary>
	public static void Register()
	{
		Engine.RegisterScene("Menu", BuildMenu);
		// The "00" format pads to two digits, so n = 3 gives "Seh_03"; all ten level names share
		// BuildLevel.
		for (int n = 1; n <= 10; n++)
		{
			Engine.RegisterScene("Seh_" + n.ToString("00"), BuildLevel);
		}
		Engine.RegisterScene("Satinalma", BuildShop);
		for (int n = 0; n < 10; n++)
		{
			// A C# for-loop variable is shared by every iteration, so the lambdas capture this
			// copy; without it each prefab would be built with the final value 10.
			int number = n;
			Engine.RegisterPrefab("Player_" + number, () => BuildPlayer(number));
			Engine.RegisterPrefab("Durbun_PRF_" + number, () => new GameObject("Durbun_" + number));
		}
		Engine.RegisterPrefab("ReklamPRF", BuildAds);
	}

	static void BuildMenu()
	{
		Buttons.Clear();
		GameObject icon = new GameObject("SettingIcon");
		icon.AddComponent<settinDondur>();
		SahneAc sahneAc = new GameObject("SahneAc").AddComponent<SahneAc>();
		sahneAc.settingIcon = icon;
		for (int n = 1; n <= 50; n++)
		{
			// Level buttons live under the SahneAc object and carry their number in ButonNo.
			GameObject button = Child(sahneAc.gameObject, "Level" + n);
			button.AddComponent<ButonNo>().ButonNokac = n;
			// The value sent is the button itself, so SahneyiAc receives the pressed object and
			// can read its ButonNo.
			Buttons["Level" + n] = (button, sahneAc.gameObject, "SahneyiAc", button);
		}
	}

	static void BuildLevel()
	{
		Buttons.Clear();
		// Settings, SilahKontrol and Pause share this object because SilahKontrol finds Settings
		// with GetComponent.
		GameObject nguiCam = new GameObject("nguiCam") { tag = "nguiCam" };
		nguiCam.AddComponent<AudioSource>();
		Settings settings = nguiCam.AddComponent<Settings>();
		SilahKontrol silahKontrol = nguiCam.AddComponent<SilahKontrol>();
		Pause pause = nguiCam.AddComponent<Pause>();
		settings.KalanSureGosterge = Label(nguiCam, "KalanSure");
		settings.kalanZombieLBL = Label(nguiCam, "KalanZombie");
		settings.kalanMermiLBL = Label(nguiCam, "KalanMermi");
		settings.totalxPLBL = Label(nguiCam, "TotalXP");
		settings.totalxPLBL.transform.localPosition = new Vector3(400f, 300f, 0f);
		settings.artiXPLBL = Label(nguiCam, "ArtiXP");
		// Program.Show skips disabled labels, so ArtiXP prints only once the game enables it.
		settings.artiXPLBL.enabled = false;
		settings.artiXPLBL.transform.localPosition = new Vector3(-400f, -400f, 0f);
		settings.isik = new GameObject("Isik").AddComponent<Light>();
		settings.loadANA = Child(nguiCam, "LoadANA", false).transform;
		settings.kontrolPNL = pause.controlPNL = Child(nguiCam, "KontrolPNL");
		pause.zoomKont = Child(settings.kontrolPNL, "ZoomKont");
		// The pause and buy panels start inactive, so Resume, Menu, Quit, Reset and Buy cannot be
		// pressed until the game shows the pause panel.
		pause.pausePNL = Child(nguiCam, "PausePNL", false);
		pause.buyPNL = Child(nguiCam, "BuyPNL", false);
		silahKontrol.hedefAdLBL = Label(nguiCam, "HedefAd");
		silahKontrol.saglikSPR = Child(nguiCam, "Saglik").AddComponent<UISprite>();
		Button("Fire", settings.kontrolPNL, nguiCam, "AtesEt");
		// The zoom buttons sit under ZoomKont inside KontrolPNL, so hiding either panel hides them
		// too.
		Button("Zoom", pause.zoomKont, nguiCam, "ZoomBasla");
		Button("ZoomEnd", pause.zoomKont, nguiCam, "ZoomBitir");
		Button("Pause", settings.kontrolPNL, nguiCam, "PauseV");
		Button("Resume", pause.pausePNL, nguiCam, "ResumeV");
		Button("Menu", pause.pausePNL, nguiCam, "MenuV");
		Button("Quit", pause.pausePNL, nguiCam, "QuitV");
		Button("Reset", pause.pausePNL, nguiCam, "ResetV");
		Button("Buy", pause.pausePNL, nguiCam, "BuyV");

		GameObject sayiSayarANA = new GameObject("SayiSayarANA");
		sayiSayarANA.AddComponent<AudioSource>();
		GameObject sayiSayar = Child(sayiSayarANA, "SayiSayar");
		sayiSayar.AddComponent<AudioSource>();
		sayiSayar.AddComponent<Animation>();
		SayiSayar counter = sayiSayar.AddComponent<SayiSayar>();
		counter.saymaSesi = counter.saymaSesiSon = new AudioClip();
		GameObject popup = Child(sayiSayar, "Popup");
		Label(popup, "sayiLBL");
		Child(popup, "yildizSPR").AddComponent<UISprite>();
		Child(popup, "okSPR").AddComponent<UISprite>();
		Label(popup, "okLBL");
		Button("Close", popup, sayiSayar, "Kapat");

		// Runs after Buttons.Clear above, so its Ok and Cancel entries stay pressable in this
		// scene.
		BuildMessageBox();
		BuildSound();
		new GameObject("OrtamSes").AddComponent<AudioSource>().gameObject.AddComponent<OrtamSes>();

		PlayerANA playerANA = new GameObject("PlayerANA").AddComponent<PlayerANA>();
		playerANA.playerAltCLD = Child(playerANA.gameObject, "Spawn").transform;

		// As many animals as Settings counts for the chosen map.
		int[] animalCounts = (int[])typeof(Settings).GetField("BolumZombieSayisi", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(settings);
		GameObject animals = new GameObject("Hedefler") { tag = "_HedefTAG" };
		// PlayerPrefs.GetInt gives 0 for an unset key, so with no map chosen the count for map 0
		// is used.
		for (int i = 0; i < animalCounts[PlayerPrefs.GetInt("secilenMekan")]; i++)
		{
			// Animals start 10 apart in x and 5 in z: i = 0 at (-30, 0, 40), i = 2 at (-10, 0,
			// 50); each area starts at its animal's place.
			Vector3 place = new Vector3(-30f + 10f * i, 0f, 40f + 5f * i);
			GameObject area = Child(animals, "Alan" + i);
			area.transform.position = place;
			GameObject animal = Child(animals, "Hayvan" + i);
			animal.transform.position = place;
			animal.AddComponent<AudioSource>();
			NavMeshAgent nav = animal.AddComponent<NavMeshAgent>();
			nav.speed = 1;
			// AS_BulletHiter.Hit looks up HedefAI on its own object, so both components must sit
			// on the animal, as the HedefAI added below does.
			animal.AddComponent<AS_BulletHiter>();
			GameObject model = Child(animal, "Model");
			model.AddComponent<Animation>();
			model.AddComponent<Renderer>();
			Child(animal, "golge").AddComponent<Renderer>();
			HedefAI hedef = animal.AddComponent<HedefAI>();
			hedef.donenKutu = Child(area, "Nokta").transform;
			hedef.hedefCanli = model.transform;
			hedef.nav = nav;
			hedef.satFiy = 100;
			hedef.ilkCan = 100;
			hedef.hedefAd = "Geyik";
			// One blank clip serves as all three sounds.
			hedef.vurulmaSesi = hedef.CanliSesi = hedef.dusmeSesi = new AudioClip();
		}

		GameObject scenery = new GameObject("Manzara") { tag = "_StatTAG" };
		Child(scenery, "Agac").AddComponent<Renderer>();
		Child(scenery, "Kaya").AddComponent<Renderer>();

		GameObject actionCamera = new GameObject("ActionCamera");
		actionCamera.AddComponent<Camera>().enabled = false;
		AS_ActionCamera actionCam = actionCamera.AddComponent<AS_ActionCamera>();
		actionCamera.AddComponent<AP_BulletFollowPreset>().ActionCam = actionCam;

		OyunBitti oyunBitti = new GameObject("OyunBitti").AddComponent<OyunBitti>();
		// Retry and Next are referenced from both Settings and OyunBitti, and their messages go to
		// OyunBitti's own object.
		settings.oldunBTN = oyunBitti.oldunBTN = Button("Retry", oyunBitti.gameObject, oyunBitti.gameObject, "OldunBTNAction");
		settings.basardinBTN = oyunBitti.basardinBTN = Button("Next", oyunBitti.gameObject, oyunBitti.gameObject, "BasardinBTNAction");
	}

	static void BuildShop()
	{
		Buttons.Clear();
		GameObject shop = new GameObject("Satinalma");
		Satinalma satinalma = shop.AddComponent<Satinalma>();
		satinalma.totalXpLBL = Label(shop, "TotalXP");
		satinalma.loadANA = Child(shop, "LoadANA", false).transform;
		for (int n = 1; n <= 4; n++)
		{
			// Buy1 to Buy4 call SatinalBtn1 to SatinalBtn4 on the shop object.
			Button("Buy" + n, shop, shop, "SatinalBtn" + n);
		}
		satinalma.faceBTN = Button("Facebook", shop, shop, "FacePaylas");
		satinalma.tweetBTN = Button("Twitter", shop, shop, "TwitPaylas");
		Button("Back", shop, shop, "MagazayaDon");
		BuildMessageBox();
		BuildSound();
	}

	static void BuildMessageBox()
	{
		GameObject box = new GameObject("MessageBox");
		box.AddComponent<Animation>();
		box.AddComponent<MessageBox>();
		GameObject popup = Child(box, "Popup");
		GameObject ok = Child(popup, "ButtonOk");
		GameObject cancel = Child(popup, "ButtonCancel");
		Label(ok, "Text");
		Label(cancel, "Text");
		Child(popup, "Waiting");
		Label(popup, "Text");
		Child(popup, "Icon").AddComponent<UISprite>();
		// The keys are fixed, so each message box built replaces the previous Ok and Cancel
		// entries; no value is sent.
		Buttons["Ok"] = (ok, box, "BtnOk", null);
		Buttons["Cancel"] = (cancel, box, "BtnCancel", null);
	}

	static void BuildSound()
	{
		new GameObject("SoundManager").AddComponent<AudioSource>().gameObject.AddComponent<SoundManager>();
	}

	static GameObject BuildPlayer(int number)
	{
		// The tags are how other code finds these parts: Program's aim turns the "Player" object,
		// SilahKontrol takes Gun from the "gun" object, and Camera.main needs "MainCamera" on an
		// enabled camera.
		GameObject player = new GameObject("Player_" + number) { tag = "Player" };
		GameObject gun = Child(player, "Gun");
		gun.tag = "gun";
		gun.AddComponent<Gun>();
		Child(gun, "DurbunYeri").tag = "durbunYeriTAG";
		GameObject camera = Child(player, "Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		// The two image effects start off.
		camera.AddComponent<ColorCorrectionEffect>().enabled = false;
		camera.AddComponent<PP_LightWave>().enabled = false;
		camera.AddComponent<InfraDene>();
		return player;
	}

	static GameObject BuildAds()
	{
		GameObject ads = new GameObject("ReklamPRF");
		ads.AddComponent<ReklamIsleri>().admAnd_02 = "YOUR_ADMOB_INTERSTITIAL_ID";
		return ads;
	}

	static GameObject Child(GameObject parent, string name, bool active = true)
	{
		GameObject child = new GameObject(name);
		child.transform.parent = parent.transform;
		// An inactive child makes all its descendants inactive in the hierarchy too, which is what
		// keeps buttons on hidden panels unpressable.
		child.SetActive(active);
		return child;
	}

	static UILabel Label(GameObject parent, string name)
	{
		return Child(parent, name).AddComponent<UILabel>();
	}

	static GameObject Button(string name, GameObject panel, GameObject target, string method)
	{
		GameObject button = Child(panel, name);
		// A later button with the same name replaces this entry; the object is returned so callers
		// can store it in a component field.
		Buttons[name] = (button, target, method, null);
		return button;
	}
}
