/*
 * Sets up a level-select button each time it is enabled and loads a scene when clicked. Outside
 * free mode, the button is interactable only up to "seviye_durumu", and it shows a stars object
 * for the saved star count.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class seviyeSecimi : MonoBehaviour {
	
	public int seviye_numarasi;
	public string seviye_adi;
	public GameObject arkaplan_uskudar;
	public GameObject arkaplan_kadikoy;
	public GameObject text_loading;
	public GameObject yesil_border;
	public GameObject[] yildizlar;
	public bool serbestMod;
	Text seviyeSayisi;
	
	void OnEnable () {
		// The true argument makes inactive children count as well.
		seviyeSayisi = GetComponentInChildren<Text> (true);
		kontrol ();
	}

	void kontrol() {
		if (!serbestMod) {
			int yildiz_durumu = prefsMGS.GetInt ("yildizlar_" + seviye_numarasi);

			// The default of 1 keeps level 1 unlocked when nothing has been saved yet.
			if (seviye_numarasi <= prefsMGS.GetInt ("seviye_durumu", 1)) {//her seviyeye tıklanabilir var mı kontrol ediyor.
				gameObject.GetComponent<Button> ().interactable = true;
				if (yildiz_durumu > 0) {//seviyelere göre yıldızları kontrol ediyor.
					// The saved count is used as a one-based index, so 3 stars activates
					// yildizlar[2].
					yildizlar [yildiz_durumu-1].SetActive (true);
				}
			} else {
				gameObject.GetComponent<Button> ().interactable = false;
			}
			seviyeSayisi.text = "" + seviye_numarasi;
		}
	}
	
	public void seviye_yukle() {//Butona tıklandığında bu methodu tetikleiyeceğiz.
		if (seviye_adi=="Uskudar") {//arkaplanı seçiyoruz.
			arkaplan_uskudar.gameObject.SetActive(true);
		} else {
			arkaplan_kadikoy.gameObject.SetActive(true);
		}
		yesil_border.SetActive (true);
		text_loading.SetActive (true);
		if (!serbestMod) {//seviyesini kaydediyoruz
			// On the first play, whichever button is clicked, the tutorial scene "ogretici" loads
			// and the level is stored as 1.
			if (prefsMGS.GetInt ("mevcut_seviye") == 0) {//eğer daha önce oyunu çalıştırmadıysa başlangıç olarak öğretici bölümünü atıyoruz.
				prefsMGS.SetInt ("mevcut_seviye", 1);
				SceneManager.LoadScene ("ogretici");
			} else {
				prefsMGS.SetInt ("mevcut_seviye", seviye_numarasi);
				SceneManager.LoadScene (seviye_adi);
			}
		} else {
			SceneManager.LoadScene (seviye_adi + "_Serbest");
		}
	}
}
