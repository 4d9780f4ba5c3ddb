/*
 * Plays levels to their end through the Finish helper, which sets the seconds left and parks at a
 * given heading. The tests then read the results screen texts, the star images, the ileri button
 * and the values saved to prefsMGS. Optional callbacks seed prefs such as money, play counts,
 * stars or GPGS_galerici before the level starts.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ResultsTests
{
	// Parks on the level's spot with the given seconds left, facing inside its window, and waits
	// for the results to count up.
	static string Finish(int level, float timeLeft, float facing, Action prefs = null)
	{
		Game.Level(level, prefs);
		Game.Run("wait 0.02");
		Game.Find<sureYonetimi>("SureYonetimi").sure = timeLeft;
		Game.Park(facing);
		return Game.Run("wait 5");
	}

	static string Shown(string name) { return Game.Find<Text>(name).text; }
	static bool Next { get { return Game.Find<Button>("ileri").interactable; } }

	[Fact]
	public void TheResultsPayTheTimeAndFirstPlayBonusesAndSaveStarsProgressAndMoney()
	{
		// With 100 s left, level 2 pays +970, and with 70 s it pays +670, so each second is worth
		// 10; a first play adds 1000, giving 1970, and the seeded 500 becomes 2470 saved.
		Finish(2, 100, 290, () => prefsMGS.SetInt("oyuncu_parasi", 500));
		Assert.Equal(("+970", "+1000", "+0", "-0", "1970"), (Shown("kalan_sure_parasi"), Shown("ilk_oynama_parasi"), Shown("yuksek_hiz_parasi"), Shown("carpma_parasi"), Shown("toplam_para")));
		Assert.Equal("Level 2", Shown("sonuc_seviye_yazisi"));
		Assert.Equal(1f, Game.Find<Image>("yildiz_3").fillAmount);
		Assert.Equal((2470, 3, 3, 2, 1), ((int)prefsMGS.GetInt("oyuncu_parasi"), (int)prefsMGS.GetInt("yildizlar_2"), (int)prefsMGS.GetInt("seviye_durumu"), (int)prefsMGS.GetInt("ilkdefa"), (int)prefsMGS.GetInt("kacinci_oynanis_2")));
		Assert.True(Next);
		Assert.Null(Game.Find("yildiz_penceresi"));
	}

	[Fact]
	public void AReplayGetsNoFirstPlayBonusAndTheFourthPlayIsCutToAQuarter()
	{
		Finish(2, 70, 290, () => { prefsMGS.SetInt("ilkdefa", 2); prefsMGS.SetInt("kacinci_oynanis_2", 2); prefsMGS.SetInt("yildizlar_2", 3); });
		Assert.Equal(("+670", "+0", "670"), (Shown("kalan_sure_parasi"), Shown("ilk_oynama_parasi"), Shown("toplam_para")));
		Assert.Equal((3, 3), ((int)prefsMGS.GetInt("kacinci_oynanis_2"), (int)prefsMGS.GetInt("yildizlar_2")));
		Assert.NotNull(Game.Find("yildiz_2"));
		// A count of 3 makes this the fourth play, so the 970 time money is cut to a quarter,
		// 242.5, which is shown as 242.
		string log = Finish(2, 100, 290, () => prefsMGS.SetInt("kacinci_oynanis_2", 3));
		Assert.Equal(("+0", "242"), (Shown("ilk_oynama_parasi"), Shown("toplam_para")));
		Assert.Equal(242, (int)prefsMGS.GetInt("oyuncu_parasi"));
		Assert.NotNull(Game.Find("uyari_penceresi"));
		Assert.Contains("ACHIEVEMENT_ID_REPEAT_PLAYER", log);
	}

	[Fact]
	public void TheUnlockRuleNeedsMoreStarsFromLevel21AndAgainFrom31()
	{
		// Finishing with 30 s left unlocks the next level from level 20 but not from 21, which
		// needs 60 s; from level 31, 60 s no longer unlocks 32, and 100 s does.
		Finish(20, 30, 110);
		Assert.Equal((1, 21), ((int)prefsMGS.GetInt("yildizlar_20"), (int)prefsMGS.GetInt("seviye_durumu")));
		Assert.True(Next);
		Finish(21, 30, 306);
		Assert.Equal(21, (int)prefsMGS.GetInt("seviye_durumu"));
		Assert.False(Next);
		Assert.NotNull(Game.Find("kilit_uyarisi"));
		Assert.Null(Game.Find("yildiz_uyarisi"));
		Finish(21, 60, 126, () => prefsMGS.SetInt("GPGS_galerici", 1));
		Assert.Equal(22, (int)prefsMGS.GetInt("seviye_durumu"));
		Finish(31, 60, 306, () => prefsMGS.SetInt("GPGS_galerici", 1));
		Assert.Equal(31, (int)prefsMGS.GetInt("seviye_durumu"));
		Assert.NotNull(Game.Find("yildiz_uyarisi"));
		Finish(31, 100, 306);
		Assert.Equal(32, (int)prefsMGS.GetInt("seviye_durumu"));
		Assert.True(Next);
	}

	[Fact]
	public void Level30WantsABoughtCarBeforeTheNextLevel()
	{
		// Finishing level 30 still raises progress to 31, but ileri stays off and
		// aracistek_penceresi shows until GPGS_galerici is 1.
		Finish(30, 100, 106);
		Assert.Equal(31, (int)prefsMGS.GetInt("seviye_durumu"));
		Assert.False(Next);
		Assert.NotNull(Game.Find("aracistek_penceresi"));
		Finish(30, 100, 106, () => prefsMGS.SetInt("GPGS_galerici", 1));
		Assert.True(Next);
		Assert.Null(Game.Find("aracistek_penceresi"));
	}

	[Fact]
	public void ADamagedCarGetsTheRepairWindowAndADebtLosesTheGame()
	{
		Finish(2, 100, 290, () => prefsMGS.SetInt("HS_Sedan", 30));
		Assert.NotNull(Game.Find("hasar_penceresi"));
		// -5000 stays below zero even after the 1970 that a first finish at 100 s earns, so the
		// Kaybettin scene loads.
		Finish(2, 100, 290, () => prefsMGS.SetInt("oyuncu_parasi", -5000));
		Assert.Equal("Kaybettin", Game.Scene);
	}
}
