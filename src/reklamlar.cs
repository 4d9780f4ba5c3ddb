/*
 * Decides once in Awake whether banners may show, based on whether reklam_yok is saved, and then
 * shows, hides or destroys the banner on request.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class reklamlar : MonoBehaviour {

	[HideInInspector]
	public bool reklamlar_aktif;

	void Awake () {
		// Reklamları kaldıran satın alma "reklam_yok" anahtarını kaydeder.
		reklamlar_aktif = !prefsMGS.HasKey ("reklam_yok");
	}

	public void reklam_goster() {
		if (reklamlar_aktif) {
			Advertisement.Banner.Show ("banner");
		}
	}

	public void reklam_gizle() {
		Advertisement.Banner.Hide ();
	}

	public void reklam_sil() {
		// Passing true destroys the banner instead of only hiding it.
		Advertisement.Banner.Hide (true);
	}
}
