using UnityEngine;
using UnityStandardAssets.ImageEffects;

public class gorsel_efektler : MonoBehaviour {

	public bool light_kontrol;

	/// <summary>
	/// Grafik level 3 turns on tonemapping and bloom. At level 1 or below, ordinary lights are
	/// turned off and lights marked light_kontrol stay on but light nothing.
	/// </summary>
	void Awake () {
		int grafik_seviyesi = PlayerPrefs.GetInt ("grafik_seviyesi");
		if (grafik_seviyesi == 3 && GetComponent<Tonemapping>() != null) {//grafik oyunda ishdr dışında ise çalışmıyor
			gameObject.GetComponent<Tonemapping> ().enabled = true;
			// BloomOptimized is assumed to be on every object that has Tonemapping.
			gameObject.GetComponent<BloomOptimized> ().enabled = true;
		}
		if (grafik_seviyesi<=1 && GetComponent<Light>() != null && !light_kontrol) {//grafik seviyesine göre ışıklarının calısma durumları
			GetComponent<Light>().enabled = false;
		}
		if (light_kontrol && grafik_seviyesi <= 1) {
			GetComponent<Light>().cullingMask = 0;
		}
	}

	/// <summary>
	/// Unlike Awake, this also turns the effects off when the level drops below 3. Lights are not
	/// updated here.
	/// </summary>
	public void efektler() {//Event triggarım ile grafik değiştiğinde çalışmasını sağladım
		if (PlayerPrefs.GetInt ("grafik_seviyesi") == 3 && GetComponent<Tonemapping>() != null) {//grafik oyunda ishdr dışında ise çalışmıyor
			gameObject.GetComponent<Tonemapping> ().enabled = true;
			gameObject.GetComponent<BloomOptimized> ().enabled = true;
		} else if (GetComponent<Tonemapping>() != null) {
			gameObject.GetComponent<Tonemapping> ().enabled = false;
			gameObject.GetComponent<BloomOptimized> ().enabled = false;
		}
	}
}
