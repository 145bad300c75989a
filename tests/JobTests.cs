/*
 * Drives each game job end to end through the shared GameTest setup. Every test starts from a
 * reset engine, then acts as a player would through Do, StartLevel or a direct button message. It
 * advances time with Engine.Frame, Engine.Run or RunUntil, and reads the results from scene
 * objects, shown labels, PlayerPrefs and the captured console text. Printed clears that text on
 * each call, so a test calls it once to drop earlier output before the step whose printing it
 * checks. Unity's overloaded == on a kept component shows whether a reload destroyed it.
 */
using System;
using System.Text.RegularExpressions;
using Aubergine;
using UnityEngine;
using Xunit;

/// <summary>
/// One test for each job of the game, started where the player or the engine starts it.
/// </summary>
public class JobTests : GameTest
{
	[Fact]
	public void LevelButtonOpensItsSceneAndSpinsTheSettingsIcon()
	{
		// A saved furthest level of 6 lets Level7 open. The message goes straight to the button's
		// target, so its handler runs before any frame passes.
		Do("set enSonAcilan 6", "load Menu");
		GameObject icon = Find<SahneAc>().settingIcon;
		var button = SceneBuilder.Buttons["Level7"];
		button.target.SendMessage(button.method, button.value);
		Assert.True(icon.activeSelf);
		Engine.Frame();
		// Euler angles come back in the range 0 to 360, so the turn made in one frame is compared
		// as 359.5 to two decimals.
		Assert.Equal(359.5, icon.transform.rotation.eulerAngles.z, 2);
		Assert.Equal("Seh_02", Application.loadedLevelName);
		Assert.Equal(7, PlayerPrefs.GetInt("yuklenenSahne"));
		Assert.Equal(7, PlayerPrefs.GetInt("acilanSahne"));
	}

	[Fact]
	public void RetryReloadsTheLevelAndSuccessUnlocksTheNext()
	{
		// The first load's Settings is kept so that, after Retry, == null can show the reload
		// destroyed it.
		Settings first = StartLevel();
		Do("press Retry", "press Fire");
		Assert.True(first == null);
		Assert.Equal("Seh_01", Application.loadedLevelName);
		Assert.Single(UnityEngine.Object.FindObjectsOfType<AS_Bullet>());
		Do("press Next");
		// Finishing level 1 from a fresh start raises the furthest unlocked level to 1.
		Assert.Equal(1, PlayerPrefs.GetInt("enSonAcilan"));
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void LevelStartMakesTheChosenWeaponScopeAdsAndAmbience()
	{
		// All four choices are saved before the level loads, because the level reads them as it
		// starts.
		Do("set secilenSilah 2", "set secilenDurbun 3", "set secilenMekan 4", "set _musicAyar 0.4");
		StartLevel();
		Engine.Run(0.3f);
		Transform player = GameObject.FindGameObjectWithTag("Player").transform;
		Assert.Equal("Player_2(Clone)", player.name);
		Assert.NotNull(GameObject.FindGameObjectWithTag("durbunYeriTAG").transform.FindChild("Durbun_3(Clone)"));
		// The player is placed 2 units above the point given by playerAltCLD.
		Assert.Equal(Find<PlayerANA>().playerAltCLD.position + new Vector3(0, 2, 0), player.position);
		Assert.Equal("15", Text("nguiCam", "KalanMermi"));
		Assert.Equal("3", Text("nguiCam", "KalanZombie"));
		Assert.Equal("70", Text("nguiCam", "KalanSure"));
		Assert.Equal("ReklamPRF(Clone)", Find<ReklamIsleri>().name);
		// The ad start can only be seen as a printed line, so the check reads the captured console
		// text.
		Assert.Contains("HeyzapAds.start", Printed());
		AudioSource ambience = Find<OrtamSes>().GetComponent<AudioSource>();
		Assert.Equal("yagmur", ambience.clip.name);
		Assert.True(ambience.isPlaying);
		Assert.Equal(0.4f, ambience.volume);
	}

	[Fact]
	public void TimerCountsDownAndAtZeroShowsTheMessageAnAdAndReloads()
	{
		Settings settings = StartLevel();
		Engine.Run(1.1f);
		Assert.Equal("99", Text("nguiCam", "KalanSure"));
		RunUntil(() => Text("Popup", "Text") == "Time is up!");
		Assert.Equal("0", Text("nguiCam", "KalanSure"));
		// Drops the printed text so the next check sees only what the following second prints.
		Printed();
		Engine.Run(1.1f);
		Assert.Contains("HZInterstitialAd.show", Printed());
		Assert.True(settings == null);
		Assert.Equal("Seh_01", Application.loadedLevelName);
	}

	[Fact]
	public void FireSendsOneBulletShowsWhatIsLeftAndEscapeLeaves()
	{
		Settings settings = StartLevel();
		// Aiming straight up keeps the bullet away from every animal.
		GameObject.FindGameObjectWithTag("Player").transform.LookAt(new Vector3(0, 1000, 0));
		Do("press Fire");
		Assert.Single(UnityEngine.Object.FindObjectsOfType<AS_Bullet>());
		Assert.Equal("8", Text("nguiCam", "KalanMermi"));
		Engine.Run(1f);
		Assert.Equal("7", Text("nguiCam", "KalanMermi"));
		settings.mevcutMermi = 0;
		Do("press Fire");
		Assert.Single(UnityEngine.Object.FindObjectsOfType<AS_Bullet>());
		Engine.Run(1f);
		Assert.Empty(UnityEngine.Object.FindObjectsOfType<AS_Bullet>());
		Do("key Escape");
		Assert.Equal("Magaza", Application.loadedLevelName);
	}

	[Fact]
	public void EachPresetDrivesTheActionCameraThroughTheShot()
	{
		// Each preset is run with the action camera set. The follow preset then runs once with no
		// camera, where every camera check must come out false.
		ShootThrough<AP_BulletFollowPreset>(true);
		ShootThrough<AP_FastHit>(true);
		ShootThrough<AP_HitSlowPreset>(true);
		ShootThrough<AP_SlowHitPreset>(true);
		ShootThrough<AP_BulletFollowPreset>(false);
	}

	void ShootThrough<T>(bool withCamera) where T : AS_ActionPreset, new()
	{
		// A strength of 50 leaves the animal at 50 after one hit, and the loop below stops as soon
		// as health drops under 100.
		StartLevel(50);
		AS_ActionCamera camera = Find<AS_ActionCamera>();
		T preset = camera.gameObject.AddComponent<T>();
		preset.ActionCam = withCamera ? camera : null;
		Find<Gun>().ActionPreset = preset;
		HedefAI animal = Animals()[0];
		Do("aim 1", "press Fire");
		float slowest = 1;
		// The assignment inside the condition records the lowest time scale on every frame. A
		// frame with time stopped makes the condition false and keeps the loop going.
		RunUntil(() => (slowest = Math.Min(slowest, Time.timeScale)) > 0 && animal.mevCan < 100);
		Assert.Equal(50, animal.mevCan);
		Assert.Equal(withCamera, slowest < 1);
		Assert.Equal(withCamera, camera.InAction && camera.Detected && camera.HitTarget);
		Assert.Equal(withCamera, camera.GetComponent<Camera>().enabled);
		Assert.Equal(withCamera, camera.transform.position.magnitude > 0);
		// Only the bullet-follow preset with a camera is expected to follow the animal. The
		// preset's type name labels a failure.
		Assert.True(camera.ObjectFollowing == (preset is AP_BulletFollowPreset && withCamera ? animal.gameObject : null), typeof(T).Name);
		// Four more seconds end the action: time is back at full speed and the action camera is
		// off.
		Engine.Run(4f);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(camera.GetComponent<Camera>().enabled);
	}

	[Fact]
	public void AnimalWandersRunsWhenHitAndPaysOutOnDeath()
	{
		// Strength 60 takes the animal from 100 to 40 on the first hit and to 0 on the second.
		Settings settings = StartLevel(60);
		HedefAI animal = Animals()[0];
		Vector3 start = animal.transform.position;
		Engine.Run(1f);
		Assert.True(animal.hedefCanli.GetComponent<Animation>().IsPlaying("walk"));
		Assert.NotEqual(start, animal.transform.position);
		// Far from its wander area, the fresh point that it flees to is more than 2 units away.
		animal.transform.position = start + new Vector3(0, 0, 20);
		animal.GetComponent<AS_BulletHiter>().Hit();
		Engine.Run(0.1f);
		Assert.NotNull(Assert.Single(animal.GetComponent<AudioSource>().oneShots).clip);
		Assert.Equal("Geyik", Text("nguiCam", "HedefAd"));
		// The health bar shows the share left: 40 of 100 gives 0.4.
		Assert.Equal(0.4f, Find<SilahKontrol>().saglikSPR.fillAmount, 4);
		Assert.Equal(40, animal.mevCan);
		Assert.True(animal.hedefCanli.GetComponent<Animation>().IsPlaying("run"));
		animal.GetComponent<AS_BulletHiter>().Hit();
		Assert.Equal(0f, Find<SilahKontrol>().saglikSPR.fillAmount);
		Engine.Run(1.1f);
		// A kill pays 100 XP and drops the count of animals left from 3 to 2 about a second later.
		Assert.Equal(100, PlayerPrefs.GetInt("totalXP"));
		Assert.Equal("2", Text("nguiCam", "KalanZombie"));
		Assert.Equal("+100xP", settings.artiXPLBL.text);
		Engine.Run(6f);
		Assert.True(animal == null);
	}

	/// <summary>
	/// Map 9 has 7 animals, 70 seconds and a prize of 1100; the win comes a second after the hits.
	/// </summary>
	[Theory]
	[InlineData(50, 1100)]
	[InlineData(20, 800)]
	[InlineData(5, 600)]
	public void LastAnimalDownCountsTheRewardAndReturnsToTheShop(int secondsLeft, int reward)
	{
		Do("set secilenMekan 9");
		StartLevel();
		// Waits until the clock shows the wanted seconds, then hits every animal at once.
		RunUntil(() => Text("nguiCam", "KalanSure") == secondsLeft.ToString());
		foreach (HedefAI animal in Animals())
		{
			animal.GetComponent<AS_BulletHiter>().Hit();
		}
		Engine.Run(4f);
		Assert.Equal(reward + " xP", Text("Popup", "sayiLBL"));
		// Each of the 7 kills pays 100, then the prize is added. With 50 seconds left that is 700
		// + 1100 = 1800.
		Assert.Equal(7 * 100 + reward, PlayerPrefs.GetInt("totalXP"));
		Assert.Equal("Seh_01", Application.loadedLevelName);
		// The prize is counted while the level is still loaded. The shop opens only 7.5 seconds
		// later.
		Engine.Run(7.5f);
		Assert.Equal("Magaza", Application.loadedLevelName);
	}

	[Fact]
	public void ScopeFiveTurnsOnTheLightWaveUntilZoomEndAndAHitDropsIt()
	{
		Do("set secilenDurbun 5");
		StartLevel();
		Renderer model = Animals()[0].hedefCanli.GetComponent<Renderer>();
		Do("press Zoom");
		PP_LightWave wave = Find<PP_LightWave>();
		Assert.True(wave.enabled);
		Assert.Equal("GeceGorus/DiffuseK", model.material.shader.name);
		// A hit turns the wave off. About two seconds later it is back on while the zoom lasts.
		Animals()[0].GetComponent<AS_BulletHiter>().Hit();
		Assert.False(wave.enabled);
		Engine.Run(2.1f);
		Assert.True(wave.enabled);
		Do("press ZoomEnd");
		Assert.False(wave.enabled);
		// Ending the zoom swaps the model from DiffuseK back to DiffuseN.
		Assert.Equal("GeceGorus/DiffuseN", model.material.shader.name);
	}

	[Fact]
	public void PauseStopsTheGameAndAsksWhetherToLeave()
	{
		Settings settings = StartLevel();
		// Pausing while zoomed ends the zoom, hides the controls and stops time.
		Do("press Zoom", "press Pause");
		Assert.False(Find<Gun>().Zooming);
		Assert.False(settings.kontrolPNL.activeSelf);
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal("Leave the hunt for the shop?", Text("Popup", "Text"));
		Do("press Cancel");
		Assert.Equal(1f, Time.timeScale);
		Assert.True(settings.kontrolPNL.activeSelf);
		Do("press Pause", "press Ok");
		Assert.Equal("Magaza", Application.loadedLevelName);
		Assert.Equal(1f, Time.timeScale);
		// A second level checks that Escape with the prompt open also goes to the shop at full
		// speed.
		StartLevel();
		Do("press Pause", "key Escape");
		Assert.Equal("Magaza", Application.loadedLevelName);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void MessageBoxShowsItsButtonsAndRunsTheOkHandlerOnce()
	{
		StartLevel();
		int oks = 0;
		MessageBox.Show("MBTIME", MessageBoxType.OkCancel, AlertType.Question);
		// The handler is added after Show and opens a second message itself. This checks that it
		// runs on the first Ok but not on the second.
		MessageBox.messageOk += () => { oks++; MessageBox.Show("MBBULLET", MessageBoxType.OnlyOk, AlertType.Unlem); };
		Transform popup = Find<MessageBox>().transform.FindChild("Popup");
		Assert.Equal("Time is up!", Text("Popup", "Text"));
		Assert.Equal("OK", Text("ButtonOk", "Text"));
		Assert.Equal("Cancel", Text("ButtonCancel", "Text"));
		// With two buttons, OK sits at x 100 and Cancel at x -100.
		Assert.Equal(100f, popup.FindChild("ButtonOk").localPosition.x);
		Assert.Equal(-100f, popup.FindChild("ButtonCancel").localPosition.x);
		Assert.Equal("mesaj_icon_soru", popup.FindChild("Icon").GetComponent<UISprite>().spriteName);
		Assert.Equal("failSound", SoundManager.myAudio.clip.name);
		Do("press Ok");
		Assert.Equal("Out of bullets!", Text("Popup", "Text"));
		Assert.True(Find<MessageBox>().GetComponent<Animation>().IsPlaying("popupOpen"));
		Do("press Ok");
		Assert.Equal(1, oks);
		Assert.True(Find<MessageBox>().GetComponent<Animation>().IsPlaying("popupClose"));
	}

	[Fact]
	public void ShopAnswersPacksUnpaidAndPaysEachShareOnce()
	{
		// The store answers false for every product, so buying pack 1 keeps the XP at 100 and
		// stays in the purchase scene.
		Do("set totalXP 100", "load Satinalma", "press Buy1");
		Assert.Equal(100, PlayerPrefs.GetInt("totalXP"));
		Assert.Equal("Satinalma", Application.loadedLevelName);
		Printed();
		Do("press Facebook", "wait 1");
		// The share opens one link and, after a second, pays 500 XP and hides its button.
		Assert.Single(Regex.Matches(Printed(), "OpenURL"));
		Assert.Equal(600, PlayerPrefs.GetInt("totalXP"));
		Assert.Equal("You won\n500xP", Text("Popup", "Text"));
		Assert.False(Find<Satinalma>().faceBTN.activeSelf);
		Do("press Twitter", "wait 1");
		Assert.Equal(1100, PlayerPrefs.GetInt("totalXP"));
		Assert.False(Find<Satinalma>().tweetBTN.activeSelf);
		Do("press Back");
		Assert.Equal("Magaza", Application.loadedLevelName);
		Do("load Satinalma", "key Escape");
		Assert.Equal("Magaza", Application.loadedLevelName);
	}

	[Fact]
	public void AdsStartWithTheLevelAndAlternateByTheSavedCount()
	{
		// A saved count of 1 makes the first ReklamGoster show an interstitial and the second skip
		// it. Together the two calls take the count to 3.
		Do("set tekMiCiftMi 1");
		StartLevel();
		Engine.Frame();
		string started = Printed();
		Assert.Contains("AdMobAndroid.init", started);
		Assert.Contains("HeyzapAds.start", started);
		ReklamIsleri ads = Find<ReklamIsleri>();
		ads.ReklamGoster();
		Assert.Contains("AdMobAndroid.displayInterstital", Printed());
		ads.ReklamGoster();
		Assert.DoesNotContain("AdMobAndroid.displayInterstital", Printed());
		Assert.Equal(3, PlayerPrefs.GetInt("tekMiCiftMi"));
	}

	[Fact]
	public void ShopFollowsTheSystemLanguage()
	{
		// LANG is restored in a finally block so a Turkish setting cannot leak into later tests,
		// which run one at a time.
		string lang = Environment.GetEnvironmentVariable("LANG");
		Environment.SetEnvironmentVariable("LANG", "tr_TR.UTF-8");
		try
		{
			Do("load Satinalma");
		}
		finally
		{
			Environment.SetEnvironmentVariable("LANG", lang);
		}
		// The language is set when the purchase scene loads, so it holds after LANG is put back.
		Assert.Equal("Turkish", Localization.language);
		Assert.Equal("Tamam", Localization.Get("Ok"));
	}

	[Fact]
	public void SoundsFollowTheSavedVolumes()
	{
		Do("set _audioAyar 0.5", "set _musicAyar 0.4");
		StartLevel();
		AudioSource audio = SoundManager.myAudio;
		Assert.Equal(0.4f, audio.volume);
		AudioClip clip = new AudioClip();
		SoundManager.PlayOneShot(clip, 0.5f);
		// A one-shot asked for at 0.5 is expected at 0.1, compared to four decimals.
		Assert.Equal(0.4f * 0.25f, audio.oneShots[^1].volume, 4);
		SoundManager.PlayOneShotUnlem();
		Assert.Equal("failSound", audio.clip.name);
		Assert.True(audio.isPlaying);
		SoundManager.Pitch(1.5f);
		Assert.Equal(1.5f, audio.pitch);
		Do("load Magaza");
		// After the shop scene loads, PlayOneShot adds nothing to this source.
		int played = audio.oneShots.Count;
		SoundManager.PlayOneShot(clip);
		Assert.Equal(played, audio.oneShots.Count);
	}

	[Fact]
	public void ViewportFollowsTheCornersOnTheSourceCamera()
	{
		Camera source = new GameObject("UICamera").AddComponent<Camera>();
		source.orthographicSize = 1;
		Camera camera = new GameObject("Viewport").AddComponent<Camera>();
		UIViewport viewport = camera.gameObject.AddComponent<UIViewport>();
		viewport.sourceCamera = source;
		viewport.fullSize = 2;
		viewport.topLeft = new GameObject("TopLeft").transform;
		viewport.topLeft.position = new Vector3(-1, 0.5f, 0);
		viewport.bottomRight = new GameObject("BottomRight").transform;
		viewport.bottomRight.position = new Vector3(1, -0.5f, 0);
		Engine.Frame();
		// The rect agrees with a 1280 by 720 screen, where the source view is 2 units high by 3.56
		// wide. The corners then give height 1/2 from 0.25 and width 2/3.56 = 0.5625, starting at
		// 0.78/3.56 = 280/1280.
		Assert.Equal(new Rect(280f / 1280, 0.25f, 0.5625f, 0.5f), camera.rect);
		Assert.Equal(1f, camera.orthographicSize);
	}

	[Fact]
	public void EffectRemovesItselfASecondAfterItsEnable()
	{
		GameObject effect = new GameObject("Effect");
		effect.AddComponent<CFX_AutoDestructShuriken>();
		// The effect still exists after 0.9 s and is gone by 1.1 s.
		Engine.Run(0.9f);
		Assert.True(effect != null);
		Engine.Run(0.2f);
		Assert.True(effect == null);
	}

	[Fact]
	public void RagdollLooksAtItsRootWhenNothingIsSet()
	{
		GameObject root = new GameObject("Root");
		GameObject part = new GameObject("Part");
		part.transform.parent = root.transform;
		// No look-at object is set, so after one frame the ragdoll uses its parent.
		AS_RagdollReplace ragdoll = part.AddComponent<AS_RagdollReplace>();
		Engine.Frame();
		Assert.Same(root, ragdoll.LootAtObject);
	}
}
