using UnityEngine;

public class seviyeSecim_oklar : MonoBehaviour {

	int seviye_durumu;
	int panel_numarasi;
	public GameObject ok_geri;
	public GameObject ok_ileri;
	public GameObject[] seviye_panelleri;

	/// <summary>
	/// Opens the panel holding the last reached level, ten levels per panel: level 23 opens panel
	/// 2.
	/// </summary>
	void Start () {//sirayla hangi panelin gözükeceğini tespit ediyor.
		seviye_durumu = prefsMGS.GetInt ("seviye_durumu");//oyuncunun en son oyunu ne seviyede bıraktığını kontrol ediyor.
		// Levels 0 to 10 fall through every branch and keep panel 0 with the arrows as set in the
		// scene.
		if (seviye_durumu <= 20 && seviye_durumu > 10) {
			panel_numarasi = 1;
			ok_geri.SetActive (true);
		} else if (seviye_durumu <= 30 && seviye_durumu > 20) {
			panel_numarasi = 2;
			ok_geri.SetActive (true);
		} else if (seviye_durumu <= 40 && seviye_durumu > 30) {
			// Only panel 4, the last, hides the forward arrow.
			panel_numarasi = 3;
			ok_geri.SetActive (true);
		} else if (seviye_durumu <= 50 && seviye_durumu > 40) {
			panel_numarasi = 4;
			ok_geri.SetActive (true);
			ok_ileri.SetActive (false);
		}
		seviye_panelleri [panel_numarasi].SetActive (true);
	}

	/// <summary>
	/// Arrow visibility is switched for the panel being left before the index moves, so the arrows
	/// themselves keep the index within the panels.
	/// </summary>
	public void buton_tiklama(bool ileri) {
		if (ileri) {
			switch (panel_numarasi) {
			case 0://eğer metoda parametre olarak true yollayıp panel numarası 0 ise geri gözükmesini sağla
				ok_geri.SetActive(true);
				break;
			case 3://eğer metoda parametre olarak true yollayıp panel numarası 3 ise ileri ok gözükmesini iptal et
				ok_ileri.SetActive (false);
				break;
			}
			seviye_panelleri [panel_numarasi].SetActive (false);//paneli kapat
			panel_numarasi ++;//panel numarasını ilerlet
		} else {//metoda parametre olarak false yollarsak geri için olan switch'e giriyor!
			switch (panel_numarasi) {
			case 1:
				ok_geri.SetActive(false);
				break;
			case 4:
				ok_ileri.SetActive(true);
				break;
			}
			seviye_panelleri [panel_numarasi].SetActive (false);//panel kapat
			panel_numarasi --;//panel numarasını azaltır
		}
		seviye_panelleri [panel_numarasi].SetActive (true);//paneli aç
	}


}
