using UnityEngine;
using UnityEngine.UI;

public class ses_slider : MonoBehaviour {

	[HideInInspector]
	public float ses_seviyesi;
	public Text rakam;

	/// <summary>
	/// The slider holds ten times the stored volume, so a stored 0.7 shows as 7 and is divided by
	/// 10 again on the way back.
	/// </summary>
	void Start() {
		if (PlayerPrefs.HasKey ("ses_seviyesi")) {
			gameObject.GetComponent<Slider> ().value = PlayerPrefs.GetFloat ("ses_seviyesi")*10;//slider a önceki ses değerini veriyoruz
		} else {
			// First run defaults to full volume 1, which puts the slider at 10.
			PlayerPrefs.SetFloat ("ses_seviyesi", 1);//eğer daha önce ses kaydedilmemişse ses_seviyesi 1!
			gameObject.GetComponent<Slider> ().value = PlayerPrefs.GetFloat ("ses_seviyesi")*10;
		}
		ses_seviyesi = gameObject.GetComponent<Slider>().value/10;//slider value değeri int değer olmalı. Fakat ben 0.0 şekline getiriyorum.
		rakam.text = "" + ses_seviyesi;
	}

	public void ses_guncelle() {//sesi güncelleyen fonksiyon her sesi değiştirdiğimde çalışıyor.
		ses_seviyesi = gameObject.GetComponent<Slider>().value/10;
		rakam.text = "" + ses_seviyesi;
		PlayerPrefs.SetFloat ("ses_seviyesi", ses_seviyesi);
		// Saves before refreshing the sounds, so the refresh reads the new value.
		sesKontrol.kontrol_ses_guncelle ();//sesleri kontrol eden metodu çağırıyoruz.
	}

}
