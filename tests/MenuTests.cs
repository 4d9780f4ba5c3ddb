/*
 * Drives the running game through its menus with scripted clicks, key presses, waits, toggles,
 * slides and swipes, then checks which named objects exist, which scene is loaded and what was
 * saved to prefsMGS or PlayerPrefs. Each test begins with Game.Start, and some pass it a callback
 * that writes prefs. Game.Run returns a log string, so effects outside the scene, such as opening
 * a link, quitting or a purchase result, are checked by searching that text.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
	[Fact]
	public void MainMenuPanelsOpenAndCloseByButtonsAndTheBackKey()
	{
		Game.Start();
		Game.Run("click ayarlar", "wait 0.5", "click genel", "wait 0.5");
		Assert.NotNull(Game.Find("ses_slider"));
		Assert.Null(Game.Find("AnaMenu"));
		// Escape steps back one screen at a time: from genel to Ayarlar, then from Ayarlar to
		// AnaMenu.
		Game.Run("key escape", "wait 0.5");
		Assert.NotNull(Game.Find("Ayarlar"));
		Game.Run("key escape", "wait 0.5");
		Assert.NotNull(Game.Find("AnaMenu"));
		Assert.Contains("OpenURL: https://www.example.com", Game.Run("click web"));
		Game.Run("click garaj", "wait 0.5");
		Assert.Equal("Garaj", Game.Scene);
		// The garaj click left the menu scene, so Game.Start runs again before cikis is clicked.
		Game.Start();
		Assert.Contains("Quit", Game.Run("click cikis"));
		Assert.True(Engine.quit);
	}

	[Fact]
	public void AFreshInstallOpensLevelOneThroughTheTutorial()
	{
		Game.Start();
		Game.Run("click oyna", "wait 0.5", "click hikaye", "wait 0.5");
		Assert.True(Game.Find<Button>("seviye_1").interactable);
		Assert.False(Game.Find<Button>("seviye_2").interactable);
		Assert.Null(Game.Find("ok_geri"));
		// Level 1 opens the ogretici scene, and mevcut_seviye is then expected to read 0, not 1.
		Game.Run("click seviye_1", "wait 0.02");
		Assert.Equal("ogretici", Game.Scene);
		Assert.Equal(0, (int)prefsMGS.GetInt("mevcut_seviye"));
	}

	[Fact]
	public void LevelSelectShowsTheProgressPanelStarsAndLoadsTheChosenLevel()
	{
		// Progress 35 opens panel 4, which holds level 31 with two stars and a locked level 36;
		// panel 5 has no forward arrow.
		Game.Start(() => { prefsMGS.SetInt("seviye_durumu", 35); prefsMGS.SetInt("mevcut_seviye", 3); prefsMGS.SetInt("yildizlar_31", 2); });
		Game.Run("click oyna", "wait 0.5", "click hikaye", "wait 0.5");
		Assert.NotNull(Game.Find("seviye_paneli_4"));
		Assert.NotNull(Game.Find("ok_ileri"));
		Assert.NotNull(Game.Find("seviye_31_yildiz_2"));
		Assert.Null(Game.Find("seviye_31_yildiz_3"));
		Assert.False(Game.Find<Button>("seviye_36").interactable);
		Game.Run("click ok_ileri");
		Assert.NotNull(Game.Find("seviye_paneli_5"));
		Assert.Null(Game.Find("ok_ileri"));
		Game.Run("click ok_geri", "click seviye_32");
		Assert.Equal("Uskudar", Game.Scene);
		Assert.Equal(32, (int)prefsMGS.GetInt("mevcut_seviye"));
	}

	[Fact]
	public void FreeModeLoadsTheDistrictWithoutSavingALevel()
	{
		Game.Start(() => prefsMGS.SetInt("mevcut_seviye", 7));
		// Free mode keeps the seeded mevcut_seviye of 7, and after a short wait neither park_alani
		// nor park_yuzdesi exists.
		Game.Run("click oyna", "wait 0.5", "click serbest", "wait 0.5", "click serbest_uskudar");
		Assert.Equal("Uskudar_Serbest", Game.Scene);
		Assert.Equal(7, (int)prefsMGS.GetInt("mevcut_seviye"));
		Game.Run("wait 0.1");
		Assert.Null(Game.Find("park_alani"));
		Assert.Null(Game.Find("park_yuzdesi"));
	}

	[Fact]
	public void SettingsSaveQualityEffectsControlCameraAndVolume()
	{
		Game.Start();
		Game.Run("click ayarlar", "wait 0.5", "click grafik", "wait 0.5");
		Assert.True(Game.Find<Toggle>("kotu").isOn);
		Assert.Equal(0, PlayerPrefs.GetInt("grafik_seviyesi"));
		// kotu is quality 0, orta 1 and cokiyi 3, each saved as grafik_seviyesi; cokiyi turns
		// MenuKamera effects on and orta turns them off.
		Game.Run("toggle cokiyi");
		Assert.Equal(3, QualitySettings.GetQualityLevel());
		Assert.Equal(3, PlayerPrefs.GetInt("grafik_seviyesi"));
		Assert.False(Game.Find<Toggle>("kotu").isOn);
		Assert.Contains("MenuKamera effects on", Game.Run("show"));
		Game.Run("toggle orta");
		Assert.Equal(1, PlayerPrefs.GetInt("grafik_seviyesi"));
		Assert.Contains("MenuKamera effects off", Game.Run("show"));
		Game.Run("key escape", "wait 0.5", "click kontroller", "wait 0.5", "toggle egim");
		Assert.Equal(1, PlayerPrefs.GetInt("kontrol_tipi"));
		Game.Run("key escape", "wait 0.5", "click kamera", "wait 0.5");
		Assert.Equal(10, Game.Find<Slider>("kamera_yukseklik").value);
		// Sliders save a tenth of their value: 15 gives 1.5, 5 gives 0.5, and the volume slider's
		// 3 gives 0.3.
		Game.Run("slide kamera_yukseklik 15", "slide kamera_uzaklik 5");
		Assert.Equal(1.5f, PlayerPrefs.GetFloat("kamera_yukseklik"));
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("kamera_uzaklik"));
		Assert.Equal("0.5", Game.Find<Text>("uzaklik_rakam").text);
		Game.Run("key escape", "wait 0.5", "click genel", "wait 0.5", "slide ses_slider 3");
		Assert.Equal(0.3f, AudioListener.volume);
	}

	[Fact]
	public void RemovingAdsFailsUnpaidAndRestoreIsNotNeededHere()
	{
		Game.Start();
		Game.Run("wait 0.1");
		Assert.Contains("OnPurchaseFailed: FAIL. Product: 'noads'", Game.Run("click reklam_kaldir"));
		Assert.False(prefsMGS.HasKey("reklam_yok"));
		Assert.Contains("Not supported on this platform", Game.Run("click satin_alimlari_geri_yukle"));
	}

	[Fact]
	public void APaidPurchaseRemovesTheAdsForGood()
	{
		Game.Start();
		Game.Run("wait 0.1");
		// paysForTest is static, so the finally block clears it even if an assertion fails, which
		// keeps later tests on the failing purchase path.
		UnityPurchasing.paysForTest = true;
		try
		{
			string log = Game.Run("click reklam_kaldir", "wait 0.1");
			Assert.Contains("Banner destroyed", log);
			Assert.True(prefsMGS.HasKey("reklam_yok"));
			Assert.False(Game.Find<Button>("reklam_kaldir").interactable);
		}
		finally { UnityPurchasing.paysForTest = false; }
		Game.Level(2, () => prefsMGS.SetInt("reklam_yok", 99));
		Assert.DoesNotContain("Banner shown", Game.Run("wait 0.1", "click durdur"));
	}

	[Fact]
	public void TheMenuCarIsTheChosenOneInItsColourAndTurnsBySwipeUnlessAPanelIsOpen()
	{
		// MEVCUT 2 selects menu_araba_2, whose colour comes from the renkprefs keys ending in
		// Spor.
		Game.Start(() => { prefsMGS.SetInt("MEVCUT", 2); prefsMGS.SetFloat("renkprefs_rSpor", 0.5f); prefsMGS.SetFloat("renkprefs_gSpor", 0.25f); prefsMGS.SetFloat("renkprefs_bSpor", 1f); });
		Assert.Null(Game.Find("menu_araba_0"));
		Color colour = Game.Find<MeshRenderer>("menu_araba_2").material.color;
		Assert.Equal((0.5f, 0.25f, 1f), (colour.r, colour.g, colour.b));
		// A swipe of 100 leaves Dondurucu at 320 degrees; with the ayarlar panel open, the same
		// swipe must leave it there.
		Game.Run("swipe 100");
		Assert.Equal(320f, Game.Find("Dondurucu").transform.eulerAngles.y, 3);
		Game.Run("click ayarlar", "wait 0.5", "swipe 100");
		Assert.Equal(320f, Game.Find("Dondurucu").transform.eulerAngles.y, 3);
	}
}
