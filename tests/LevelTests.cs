/*
 * Plays story levels through Game.Level, which writes the level into prefs, starts a fresh engine
 * and presses that level's button. Each test then drives with gas, steer and tilt commands or
 * places the car with Game.Place and Game.Park. It checks positions, texts and prefs after set
 * waits. Since every Game.Level or Game.Start resets the engine and prefs, a test can start
 * several levels in turn without state carrying over, apart from what its own prefs callback
 * writes.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests
{
	static Transform Car { get { return GameObject.FindGameObjectWithTag("Player").transform; } }

	[Fact]
	public void ALevelStartsWithItsParkSpotMapChosenCarAndSoundIcon()
	{
		// A saved sound level of 0 makes the level start muted, checked by the ses_kapali icon
		// after pause. A camera distance of 0.5 puts the camera at z -3.
		Game.Level(3, () => { prefsMGS.SetInt("MEVCUT", 1); PlayerPrefs.SetFloat("ses_seviyesi", 0); PlayerPrefs.SetFloat("kamera_uzaklik", 0.5f); });
		Game.Run("wait 0.02");
		Transform spot = Game.Find("park_alani").transform;
		// Level 3's spot is compared as exact floats, so any change to its placement fails here.
		Assert.Equal((-60.03012f, -83.93446f, 293.5485f), (spot.position.x, spot.position.z, spot.eulerAngles.y));
		parkAngleKontrol angle = Game.Find<parkAngleKontrol>("ParkYoneticisi");
		// Level 3 accepts a heading from 108 to 118 degrees, and only one way (cift_tarafli_park
		// is false). The park_yonu marker is therefore absent.
		Assert.Equal((108, 118, false), (angle.i_minY, angle.i_maxY, angle.cift_tarafli_park));
		Assert.Null(Game.Find("park_yonu"));
		Assert.NotNull(Game.Find("harita_3(Clone)"));
		Assert.Null(Game.Find("harita_2(Clone)"));
		// MEVCUT 1 leaves only araba_1 in the level, and it carries the Player tag that Car and
		// Game.Place look up.
		Assert.Null(Game.Find("araba_0"));
		Assert.Equal("Player", Game.Find("araba_1").tag);
		Assert.Equal(-3f, Game.Find("Kamera").transform.position.z, 3);
		Game.Run("click durdur");
		Assert.NotNull(Game.Find("ses_kapali"));
		Assert.Null(Game.Find("ses_acik"));
	}

	[Fact]
	public void TheCarDrivesSteersReversesAndStopsWhenSteeringIsOff()
	{
		Game.Level(2);
		Game.Run("gas 1", "wait 1");
		// Full gas for one second moves the car 10.2 along z from its start facing 0.
		Assert.Equal(10.2f, Car.position.z, 3);
		Game.Run("gas 0", "steer 1", "gas 0.5", "wait 0.98");
		// Steering 1 at half gas for 0.98 s turns the car 22.5 degrees.
		Assert.Equal(22.5f, Car.eulerAngles.y, 3);
		// vites switches to reverse. Over the next second z must drop by more than 4 even with
		// steering centred.
		Game.Run("steer 0", "click vites");
		float z = Car.position.z;
		Game.Run("wait 1");
		Assert.True(Car.position.z < z - 4);
		Game.Run("click direksiyon_kapat");
		Vector3 stopped = Car.position;
		Game.Run("wait 1");
		// After direksiyon_kapat the position stays exactly the same for a whole second of
		// waiting.
		Assert.Equal(stopped, Car.position);
	}

	[Fact]
	public void TiltSteersWhenItIsTheControlType()
	{
		// kontrol_tipi 1 makes tilt the steering input, so steer 1 below leaves the heading at 0.
		Game.Level(2, () => PlayerPrefs.SetInt("kontrol_tipi", 1));
		Game.Run("steer 1", "gas 1", "wait 1");
		Assert.Equal(0f, Car.eulerAngles.y);
		Game.Run("tilt -1", "wait 0.98");
		// Tilt -1 for 0.98 s gives -45 degrees, read back wrapped as 315. At full gas this is
		// twice the 22.5 that steer 1 gave at half gas.
		Assert.Equal(315f, Car.eulerAngles.y, 3);
	}

	[Fact]
	public void DrivingOntoTheSpotFillsTheScoreAndEndsTheLevelAfterTwoSeconds()
	{
		Game.Level(1);
		// These timings drive the car from level 1's start onto its spot and stop it there at full
		// score.
		Game.Run("gas 1", "wait 0.22", "steer -1", "wait 3.28", "steer 0", "wait 12.34", "gas 0");
		Assert.Equal("%100", Game.Find<Text>("park_yuzdesi").text);
		// The level ends two seconds after a full score. At 1.5 s the result screen is still
		// absent and the timer sound plays, and by 2.0 s it shows.
		Game.Run("wait 1.5");
		Assert.Null(Game.Find("sonuc_ekrani"));
		Assert.Contains("playing zaman_sesi", Game.Run("show"));
		Game.Run("wait 0.5");
		Assert.NotNull(Game.Find("sonuc_ekrani"));
		// The high-speed bonus computed at the end exceeds 700 after this drive.
		Assert.True(Game.Find<oyunSonu>("OyunSonu").yuksek_hiz_parasi > 700);
	}

	[Fact]
	public void TheAngleWindowsAndLeavingTheSpotBeforeTwoSecondsCancelsTheCountdown()
	{
		Game.Level(3);
		// Level 3's window is 108 to 118. Facing 113 scores %100, while 293, the opposite way,
		// scores only %80.
		Game.Park(293);
		Assert.Equal("%80", Game.Find<Text>("park_yuzdesi").text);
		Game.Park(113);
		Assert.Equal("%100", Game.Find<Text>("park_yuzdesi").text);
		// After one second on the spot the car drives off. The countdown is cancelled: the
		// percentage and time display go, and no result screen appears even three seconds later.
		Game.Run("wait 1", "gas 1", "wait 0.5", "gas 0", "wait 3");
		Assert.Null(Game.Find("park_yuzdesi"));
		Assert.Null(Game.Find("sonuc_ekrani"));
		Assert.Null(Game.Find("sure_dis"));

		Game.Level(1);
		// On level 1 both 216 and its opposite, 36, score %100.
		Game.Park(216);
		Assert.Equal("%100", Game.Find<Text>("park_yuzdesi").text);
		Game.Park(36);
		Assert.Equal("%100", Game.Find<Text>("park_yuzdesi").text);
		// Moving the car off the spot, even with a scoring heading, removes the percentage
		// display.
		Game.Place(0, 0, 36);
		Assert.Null(Game.Find("park_yuzdesi"));
	}

	[Fact]
	public void CrashesShowMessagesInTheSavedLanguageAndAddDamageAndCost()
	{
		// Dil 1 gives the Turkish crash messages. The second level below sets no Dil and gets the
		// English ones.
		Game.Level(2, () => PlayerPrefs.SetInt("Dil", 1));
		Game.Place(10, -5, 0);
		Game.Run("gas 1", "wait 0.5");
		// From undamaged, a full-gas hit after 0.5 s adds 10 to HS_Sedan and a crash cost of 100.
		Assert.Equal(10, (int)prefsMGS.GetInt("HS_Sedan"));
		Assert.Equal(100, (int)Game.Find<oyunSonu>("OyunSonu").carpma_miktari_parasi);
		Assert.Contains(Game.Find<Text>("carpma_yazisi").text, new[] { "Ucuz atlattın, verilmiş sadakan varmış!", "Hızlı çarptın, sağlam çarptın!", "Biri ambulansı arasın!", "O biiir... Trafik canavarı!" });

		Game.Level(2, () => prefsMGS.SetInt("HS_Sedan", 45));
		Game.Place(10, -5, 0);
		// A slow hit at gas 0.35 raises the damage from 45 to 48 and picks a light-damage message.
		Game.Run("gas 0.35", "wait 2");
		Assert.Equal(48, (int)prefsMGS.GetInt("HS_Sedan"));
		Assert.Contains(Game.Find<Text>("carpma_yazisi").text, new[] { "A small scratch. Get looked at anytime.", "Rubbed a little... Keep it low.", "I've seen worst, your car hit a little.", "Wax polish work, you did not hit fast." });
		// The wait and release of gas come before the car is placed again for the next hit.
		Game.Run("wait 2", "gas 0");
		Game.Place(10, -5, 0);
		Game.Run("gas 1", "wait 0.5");
		// A full-gas hit that added 10 from 0 now lifts 48 only to 50, and the message set speaks
		// of needing repair.
		Assert.Equal(50, (int)prefsMGS.GetInt("HS_Sedan"));
		Assert.Contains(Game.Find<Text>("carpma_yazisi").text, new[] { "Damage level of the car at max, you must get it repaired!", "Vehicle control is become difficult, you should get it repaired now.", "It is time to repair the car by sparing no expense.", "The car was crying... \"Fix me\" it was saying..." });
	}

	[Fact]
	public void PauseStopsTimeShowsTheAdAndLevelLabelAndTheSoundButtonsMute()
	{
		Game.Level(4, () => PlayerPrefs.SetInt("Dil", 1));
		Game.Run("wait 0.1");
		// Pausing shows the ad banner, sets timeScale to 0 and shows the level label in the saved
		// language, here Turkish.
		Assert.Contains("Banner shown", Game.Run("click durdur"));
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal("4. seviye", Game.Find<Text>("seviye_yazisi").text);
		Vector3 camera = Game.Find("Kamera").transform.position;
		// The car is moved while paused. The camera must not follow, and the remaining time sure
		// must not change during a second of waiting.
		Car.position = new Vector3(5, 0, 5);
		float left = Game.Find<sureYonetimi>("SureYonetimi").sure;
		Game.Run("wait 1");
		Assert.Equal(camera, Game.Find("Kamera").transform.position);
		Assert.Equal(left, Game.Find<sureYonetimi>("SureYonetimi").sure);
		// ses_acik mutes by setting AudioListener.volume to 0 and swaps in the ses_kapali icon.
		Game.Run("click ses_acik");
		Assert.Equal(0f, AudioListener.volume);
		Assert.NotNull(Game.Find("ses_kapali"));
		// Escape resumes play: the banner is hidden, timeScale returns to 1 and the label goes.
		// The camera then moves toward the car moved to (5, 0, 5).
		Assert.Contains("Banner hidden", Game.Run("key escape", "wait 0.02"));
		Assert.Equal(1f, Time.timeScale);
		Assert.Null(Game.Find("seviye_yazisi"));
		Assert.NotEqual(camera, Game.Find("Kamera").transform.position);
	}

	[Fact]
	public void TheTutorialShowsATipAndItsEndLeadsToLevelOne()
	{
		Game.Start();
		// Unlike Game.Level, no level prefs are set, so seviye_1 opens the tutorial scene
		// ogretici, where araca_bin leads to tip ogretici_7.
		Game.Run("click oyna", "wait 0.5", "click hikaye", "wait 0.5", "click seviye_1", "wait 0.1", "click araca_bin");
		Assert.NotNull(Game.Find("ogretici_7"));
		Game.Run("gas 1", "wait 2.6");
		Assert.Equal("ogretici", Game.Scene);
		// Driving ends the tutorial between 2.6 and 2.7 s. It loads Kadikoy as level 1 and saves
		// gecti as 1.
		Game.Run("wait 0.1");
		Assert.Equal("Kadikoy", Game.Scene);
		Assert.Equal(1, (int)prefsMGS.GetInt("mevcut_seviye"));
		Assert.Equal(1, PlayerPrefs.GetInt("gecti"));
		Game.Run("wait 0.02");
		// Level 1's spot lies at x -88.19 once the scene has run for a moment.
		Assert.Equal(-88.19f, Game.Find("park_alani").transform.position.x, 3);
	}
}
