using UnityEngine;

/// <summary>
/// Shows only the menu car whose number matches the saved "MEVCUT" choice, and restores its saved
/// colour.
/// </summary>
public class menu_araci : MonoBehaviour {

	public int araba_numarasi;//oyun icerisindeki id'sini aliyor
	public string araba_adi;//arabanın adı
	public MeshRenderer body;//arabanın gövdesi

	private void Awake () {
		if (araba_numarasi != prefsMGS.GetInt("MEVCUT"))
		{
			gameObject.SetActive(false);//numarali kisimda aktif olmayan arabalari(modelleri) kapatiyoruz.
		}
		// Only the red key is checked; green and blue are assumed to have been saved with it.
		if (prefsMGS.HasKey("renkprefs_r"+araba_adi)) {//renk için bakıyor eğer daha önce bir kayıt varsa renk yüklenir!
			body.material.color = new Color(prefsMGS.GetFloat("renkprefs_r"+araba_adi),prefsMGS.GetFloat("renkprefs_g"+araba_adi),prefsMGS.GetFloat("renkprefs_b"+araba_adi));
			}
	}
}
