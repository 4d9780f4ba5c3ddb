using UnityEngine;

public class sesKontrol {

	/// <summary>
	/// Applies the saved volume; with none saved, first saves 1 as the slider does.
	/// </summary>
	public static void kontrol_ses_guncelle() {
		if (!PlayerPrefs.HasKey ("ses_seviyesi")) {
			PlayerPrefs.SetFloat ("ses_seviyesi", 1);
		}
		AudioListener.volume = PlayerPrefs.GetFloat ("ses_seviyesi");
	}
}
