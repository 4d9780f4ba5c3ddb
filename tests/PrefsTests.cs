/*
 * Checks that prefsMGS round-trips ints, floats and strings, that the raw PlayerPrefs value does
 * not contain the plain number, that missing or unreadable entries return the given default, and
 * that intMGS supports int arithmetic.
 */
using UnityEngine;
using Xunit;

public class PrefsTests
{
	[Fact]
	public void SecurePrefsAreStoredEncryptedAndFallBackToTheDefaultWhenMissingOrDamaged()
	{
		Engine.Reset();
		prefsMGS.SetInt("oyuncu_parasi", 1234);
		prefsMGS.SetFloat("renkprefs_rSpor", 0.5f);
		prefsMGS.SetString("isim", "Kadikoy");
		Assert.DoesNotContain("1234", PlayerPrefs.GetString("oyuncu_parasi"));
		Assert.Equal((1234, 0.5f, "Kadikoy"), ((int)prefsMGS.GetInt("oyuncu_parasi"), (float)prefsMGS.GetFloat("renkprefs_rSpor"), (string)prefsMGS.GetString("isim")));
		Assert.Equal((7, 2f, "yok"), ((int)prefsMGS.GetInt("seviye_durumu", 7), (float)prefsMGS.GetFloat("eksik", 2f), (string)prefsMGS.GetString("eksik", "yok")));
		// After the raw value is overwritten with text that prefsMGS cannot read, GetInt falls
		// back to 5.
		PlayerPrefs.SetString("oyuncu_parasi", "bozuk!");
		Assert.Equal(5, (int)prefsMGS.GetInt("oyuncu_parasi", 5));
		intMGS para = 1000;
		Assert.Equal(750, (int)(para - 250));
	}
}
