using UnityEngine;

public class aktifAracKontrolu : MonoBehaviour {
	public int araba_numarasi;//oyun içerisindeki araba numarası.
	public GameObject FallowCam;
	/// <summary>
	/// Only the car matching "MEVCUT" keeps the Player tag and its camera the Fallow tag; the other
	/// cars and their cameras are untagged so lookups by tag find the chosen car.
	/// </summary>
	void Awake () {
		if (araba_numarasi == prefsMGS.GetInt ("MEVCUT")) {//o part içerisindeki araba tag'i Player aksi takdirde Untagged yapıyoruz
			//ayrıca true false yaparak o part içerisndeki arabayı görünür yapıyoruz.
			gameObject.tag = "Player";//arabamızın tag'i
			FallowCam.tag="Fallow";//arabayı takip eden kamera tag'i
		} else {
			gameObject.SetActive(false);
			gameObject.tag="Untagged";
			FallowCam.tag="Untagged";
		}
	}
}
