using UnityEngine;
using Xunit;

public class GarageTests
{
	[Fact]
	public void TheGarageBuysAndUsesCarsAndChangesPanels()
	{
		// The player starts with 2000 in saved money. From 2000 to the 500 checked below, the car
		// bought after two sonraki clicks costs 1500.
		Game.Start(() => prefsMGS.SetInt("oyuncu_parasi", 2000));
		Game.Run("click garaj", "wait 1");
		// garaj_araba_0 is the car shown when the garage opens; onceki and sonraki step to the
		// other cars.
		Assert.NotNull(Game.Find("garaj_araba_0"));
		Assert.NotNull(Game.Find("modifiye"));
		Game.Run("click onceki");
		Assert.NotNull(Game.Find("garaj_araba_2"));
		// 2000 is not enough for the car reached by onceki. The second test pays 3000 for it, and
		// this purchase opens the refusal panel satinal_red.
		Game.Run("click satin_al");
		Assert.NotNull(Game.Find("satinal_red"));
		Game.Run("click tamam", "click sonraki", "click sonraki");
		Assert.NotNull(Game.Find("garaj_araba_1"));
		Assert.Null(Game.Find("kullan"));
		Game.Run("click satin_al");
		// GPGS_galerici starts unset here, so buying a car reports the first collector achievement
		// and sets that pref to 1.
		Assert.Contains("Achievement ACHIEVEMENT_ID_PLACEHOLDER_1", Game.Run("click onayla"));
		Assert.Equal(500, (int)prefsMGS.GetInt("oyuncu_parasi"));
		Assert.Equal(1, (int)prefsMGS.GetInt("GPGS_galerici"));
		// Once the car is owned, satin_al gives way to kullan. Using the car stores its index, 1,
		// in MEVCUT.
		Assert.Null(Game.Find("satin_al"));
		Game.Run("click kullan");
		Assert.Equal(1, (int)prefsMGS.GetInt("MEVCUT"));
		Assert.NotNull(Game.Find("modifiye"));

		Game.Run("click modifiye", "wait 0.5", "click renk", "wait 0.5");
		Assert.NotNull(Game.Find("Renk"));
		Game.Run("key escape", "wait 0.5", "key escape", "wait 0.5");
		Assert.NotNull(Game.Find("Garaj"));
		// Each escape goes back one panel. The third leaves the garage for the Menu scene and
		// destroys the ad banner. The menu then shows the chosen car.
		Assert.Contains("Banner destroyed", Game.Run("key escape", "wait 0.5"));
		Assert.Equal("Menu", Game.Scene);
		Assert.NotNull(Game.Find("menu_araba_1"));
	}

	[Fact]
	public void ASecondCarReportsTheCollectorAchievementAndTheColourIsPutBack()
	{
		// GPGS_galerici is already 1 and a red value for Sedan colour is saved. Buying again
		// reports the second achievement, and 5000 minus 3000 leaves 2000.
		Game.Start(() => { prefsMGS.SetInt("oyuncu_parasi", 5000); prefsMGS.SetInt("GPGS_galerici", 1); prefsMGS.SetFloat("renkprefs_rSedan", 0.2f); });
		Game.Run("click garaj", "wait 1", "click onceki", "click satin_al");
		Assert.Contains("ACHIEVEMENT_ID_PLACEHOLDER_2", Game.Run("click onayla"));
		Assert.Equal(2000, (int)prefsMGS.GetInt("oyuncu_parasi"));
		Game.Run("click sonraki", "click modifiye", "wait 0.5", "click renk", "wait 0.5");
		MeshRenderer body = Game.Find<arabaKontrolu>("garaj_araba_0").body;
		body.material.color = Color.white;
		// geri_renk puts back the saved colour. The body was just painted white, so red returns
		// from 1 to the stored 0.2.
		Game.Run("click geri_renk");
		Assert.Equal(0.2f, body.material.color.r);
	}
}
