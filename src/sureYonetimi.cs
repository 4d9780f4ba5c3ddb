using UnityEngine;

/// <summary>
/// Times the level until the car is parked, then fills the results' time bonus and stars.
/// </summary>
public class sureYonetimi : MonoBehaviour {

	const float seviye_suresi = 120f;
	public float sure = seviye_suresi;
	public oyunSonu oyun_sonu;
	bool sayiyor = true;

	void Update () {
		if (sayiyor) {
			sure = Mathf.Max (0, sure - Time.deltaTime);
		}
	}

	public void sonuc_kontrol() {
		sayiyor = false;
		oyun_sonu.kalan_sure_parasi = 10 * (int)sure;//kalan her saniye 10 para
		// Sürenin üçte ikisi kaldıysa 3, üçte biri kaldıysa 2 yıldız, yoksa 1.
		int yildiz = sure >= seviye_suresi * 2 / 3 ? 3 : sure >= seviye_suresi / 3 ? 2 : 1;
		string anahtar = "yildizlar_" + prefsMGS.GetInt ("mevcut_seviye");
		if (yildiz > prefsMGS.GetInt (anahtar)) {
			prefsMGS.SetInt (anahtar, yildiz);//en iyisi saklanır
		}
		oyun_sonu.mevcut_yildiz = yildiz;
		oyun_sonu.StartCoroutine ("topla");
	}
}
