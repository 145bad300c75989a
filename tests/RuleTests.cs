/*
 * Checks the rules under the jobs at their edges through the same GameTest setup, mostly as
 * theories in which each row traces one branch. Tests save values before a scene loads, and call
 * game methods directly where a button would. They then read labels, PlayerPrefs and the captured
 * console text.
 */
using Aubergine;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules that the jobs rest on, at their edges and on each branch.
/// </summary>
public class RuleTests : GameTest
{
	[Theory]
	[InlineData(0, 1, "Seh_01")]
	[InlineData(5, 6, "Seh_02")]
	[InlineData(5, 7, "Menu")]
	[InlineData(49, 50, "Seh_10")]
	[InlineData(50, 51, "Menu")]
	public void LevelOpensUpToOneAfterTheFurthestUnlocked(int enSonAcilan, int level, string scene)
	{
		// The test builds its own button named after the level, puts the number on ButonNo, and
		// hands the button to SahneyiAc directly.
		Do("set enSonAcilan " + enSonAcilan, "load Menu");
		GameObject button = new GameObject("Level" + level);
		button.AddComponent<ButonNo>().ButonNokac = level;
		Find<SahneAc>().SahneyiAc(button);
		Engine.Frame();
		// A refused level stays on the menu and saves 0. With 5 unlocked, level 6 opens but 7 does
		// not, and level 51 stays shut even with 50 unlocked.
		Assert.Equal(scene, Application.loadedLevelName);
		Assert.Equal(scene == "Menu" ? 0 : level, PlayerPrefs.GetInt("yuklenenSahne"));
	}

	[Fact]
	public void FinishingAnOlderLevelKeepsTheProgress()
	{
		// Finishing level 3 when 5 is unlocked leaves the progress at 5.
		Do("set enSonAcilan 5", "set yuklenenSahne 3", "load Seh_01", "press Next");
		Assert.Equal(5, PlayerPrefs.GetInt("enSonAcilan"));
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(0, 600)]
	[InlineData(1, 800)]
	[InlineData(2, 1100)]
	public void RewardIsTheMapPrizeLessTheStarReduction(int stars, int reward)
	{
		Do("set secilenMekan 9", "set totalXP 1000");
		StartLevel();
		// The star count goes straight to the counter, which counts up to the reward.
		SayiSayar.DoCoroutine(stars);
		Engine.Run(0.5f);
		int counted = int.Parse(SayiSayar.sayiLBL.text);
		// Half a second in, the count is still below the reward but within 49 of it.
		Assert.InRange(counted, reward - 49, reward - 1);
		Engine.Run(2.5f);
		Assert.Equal(reward + " xP", SayiSayar.sayiLBL.text);
		// The full reward is added to the 1000 already saved.
		Assert.Equal(1000 + reward, PlayerPrefs.GetInt("totalXP"));
		Do("press Close");
		Assert.Equal("Magaza", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void LastBulletEndsTheLevelOnlyWithAnimalsStanding(bool standing)
	{
		Settings settings = StartLevel();
		// One bullet is left, and the count of standing animals decides whether the last shot ends
		// the level.
		settings.mevcutMermi = 1;
		settings.mevcutZombie = standing ? 1 : 0;
		GameObject.FindGameObjectWithTag("Player").transform.LookAt(new Vector3(0, 1000, 0));
		Do("press Fire", "wait 1");
		Assert.Equal("0", Text("nguiCam", "KalanMermi"));
		// With no animals standing, the popup label is expected to hold an empty string.
		Assert.Equal(standing ? "Out of bullets!" : "", Text("Popup", "Text"));
		Printed();
		Engine.Run(1.1f);
		// Only with animals standing is the ad line printed and the level reloaded, which destroys
		// Settings.
		Assert.Equal(standing, Printed().Contains("Reklam goster"));
		Assert.Equal(standing, settings == null);
	}

	[Fact]
	public void ShotAtADeadAnimalsBodyPaysNothing()
	{
		StartLevel();
		AS_BulletHiter body = Animals()[0].GetComponent<AS_BulletHiter>();
		body.Hit();
		Engine.Run(1.1f);
		// Hitting the dead body again pays nothing and leaves the count at 2.
		body.Hit();
		Engine.Run(1.1f);
		Assert.Equal(100, PlayerPrefs.GetInt("totalXP"));
		Assert.Equal("2", Text("nguiCam", "KalanZombie"));
	}

	[Theory]
	[InlineData(MessageBoxType.YesNo, "Yes", 100f, "No", -100f, false)]
	[InlineData(MessageBoxType.OnlyOk, "OK", 0f, null, 0f, false)]
	[InlineData(MessageBoxType.OnlyCancel, null, 0f, "Cancel", 0f, false)]
	[InlineData(MessageBoxType.Wait, null, 0f, null, 0f, true)]
	public void MessageBoxTypeShowsItsButtonsInTheirPlaces(MessageBoxType type, string ok, float okX, string cancel, float cancelX, bool waiting)
	{
		StartLevel();
		MessageBox.Show("WON", type, AlertType.Info);
		Transform popup = Find<MessageBox>().transform.FindChild("Popup");
		// Text gives null for a button that is not shown, and a position is checked only for a
		// shown button. A lone button sits at x 0.
		Assert.Equal(ok, Text("ButtonOk", "Text"));
		Assert.Equal(cancel, Text("ButtonCancel", "Text"));
		Assert.Equal(okX, ok == null ? 0f : popup.FindChild("ButtonOk").localPosition.x);
		Assert.Equal(cancelX, cancel == null ? 0f : popup.FindChild("ButtonCancel").localPosition.x);
		Assert.Equal(waiting, popup.FindChild("Waiting").gameObject.activeSelf);
	}

	[Theory]
	[InlineData(AlertType.Info, null)]
	[InlineData(AlertType.Warning, "mesaj_icon_dikkat")]
	[InlineData(AlertType.Stars, "mesaj_icon_yildizlar")]
	[InlineData(AlertType.Coin, "mesaj_icon_altin")]
	[InlineData(AlertType.xP, "paraIkon")]
	[InlineData(AlertType.Unlem, "mesaj_icon_unlem")]
	[InlineData(AlertType.MermiBitti, "mesaj_icon_mermi")]
	public void AlertChoosesTheIcon(AlertType alert, string sprite)
	{
		StartLevel();
		MessageBox.Show("WON", MessageBoxType.OnlyOk, alert);
		UISprite icon = Find<MessageBox>().transform.FindChild("Popup").FindChild("Icon").GetComponent<UISprite>();
		// A hidden icon counts as null, and only the Info alert hides it.
		Assert.Equal(sprite, icon.gameObject.activeSelf ? icon.spriteName : null);
	}

	[Fact]
	public void CancelRestoresTimeAndRunsItsHandlerOnce()
	{
		StartLevel();
		int cancels = 0;
		MessageBox.Show("MAINM", MessageBoxType.OkCancel, AlertType.Question);
		MessageBox.messageCancel += () => cancels++;
		// Time is stopped by hand so the check can show that Cancel restores it. The second Cancel
		// must not run the handler again.
		Time.timeScale = 0;
		Do("press Cancel", "press Cancel");
		Assert.Equal(1, cancels);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void PausePanelResumesQuitsResetsAndBuys()
	{
		Settings settings = StartLevel();
		Do("press Pause", "press Resume");
		Assert.Equal(1f, Time.timeScale);
		Assert.True(settings.kontrolPNL.activeSelf);
		Do("press Pause", "press Quit");
		// Quit only sets the engine's quit request. Reset, pressed next in the same scene, saves
		// weapon strength 0 and goes to the shop.
		Assert.True(Engine.QuitRequested);
		Do("press Reset");
		Assert.Equal(0, PlayerPrefs.GetInt("silahGucu"));
		Assert.Equal("Magaza", Application.loadedLevelName);
		// A fresh level is started for the buy panel, because Reset left the hunt.
		Pause pause = StartLevel().GetComponent<Pause>();
		Do("press Pause", "press Buy");
		Assert.True(pause.buyPNL.activeSelf);
		Assert.False(pause.pausePNL.activeSelf);
	}

	[Fact]
	public void PauseHoldsADetectingBulletAndItsSlowMotionUntilResume()
	{
		StartLevel();
		HedefAI animal = Animals()[0];
		Do("aim 1", "press Fire");
		RunUntil(() => Find<AS_ActionCamera>().Detected);
		// The bullet has found its target before the pause. While paused, time stays at 0 and the
		// animal keeps its health through 12 seconds.
		Do("press Pause", "wait 12");
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(100, animal.mevCan);
		Do("press Resume");
		RunUntil(() => animal.mevCan <= 0);
		RunUntil(() => Time.timeScale == 1);
		Assert.True(animal.mevCan <= 0);
		Assert.Equal(1f, Time.timeScale);
	}

	[Theory]
	[InlineData(4)]
	[InlineData(7)]
	public void ScopeVisionBelowFiveChangesNothingAndAboveFiveUsesItsRamp(int scope)
	{
		Do("set secilenDurbun " + scope);
		StartLevel();
		Do("press Zoom");
		ColorCorrectionEffect ramp = Find<ColorCorrectionEffect>();
		Renderer tree = GameObject.FindGameObjectWithTag("_StatTAG").GetComponentsInChildren<Renderer>()[0];
		Transform animal = Animals()[0].transform;
		// Scope 7 turns on Ramp_7, sets the tree's red to 0.2 and gives the animal DiffuseK. Scope
		// 4 changes none of these, and in both cases the shadow keeps no shader and the light wave
		// stays off.
		Assert.Equal(scope > 5, ramp.enabled);
		Assert.Equal(scope > 5 ? "Ramp_7" : null, ramp.textureRamp?.name);
		Assert.Equal(scope > 5 ? 0.2f : 1f, tree.material.color.r);
		Assert.Equal(scope > 5 ? "GeceGorus/DiffuseK" : null, animal.FindChild("Model").GetComponent<Renderer>().material.shader?.name);
		Assert.Null(animal.FindChild("golge").GetComponent<Renderer>().material.shader);
		Assert.False(Find<PP_LightWave>().enabled);
	}

	[Fact]
	public void PaidPackAddsItsXpAndReturnsToTheShop()
	{
		// The store pays only for wildhunt_2, which Buy2 asks for.
		IAP.store = productId => productId == "wildhunt_2";
		Do("load Satinalma", "press Buy2");
		Assert.Equal(5000, PlayerPrefs.GetInt("totalXP"));
		Assert.Equal("Magaza", Application.loadedLevelName);
	}

	[Fact]
	public void ShareSentTwicePaysOnce()
	{
		Do("load Satinalma");
		Satinalma shop = Find<Satinalma>();
		// Both share messages are sent before a second passes, yet one link opens and 500 XP is
		// paid once.
		shop.gameObject.SendMessage("FacePaylas");
		shop.gameObject.SendMessage("FacePaylas");
		Engine.Run(1.1f);
		Assert.Equal(500, PlayerPrefs.GetInt("totalXP"));
		Assert.Single(System.Text.RegularExpressions.Regex.Matches(Printed(), "OpenURL"));
	}
}
