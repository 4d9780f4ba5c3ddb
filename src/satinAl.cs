/*
 * Manages buying and selecting the car whose index arabaDegistirme holds in i_mevcutAraba.
 * butonKontrol compares that index with the selected car 'MEVCUT' and with the per-car 'ALINDI'
 * flag, then shows the buy, use, or modify-and-repair buttons. arabayiAl opens a confirm or reject
 * window from 'oyuncu_parasi' and the car's price. satinAlOnay charges the price, marks the car
 * bought and reports achievements through MyGPGS.
 */
using UnityEngine;

public class satinAl : MonoBehaviour
{
	arabaDegistirme arabaDegistirme;
	MyGPGS kazanimlar;
	intMGS i_arabaAlindi;
	public GameObject g_satinAl;
	public GameObject g_kullan;
	public GameObject g_modifiye;
	public GameObject g_araba_fiyati;
	public GameObject g_tamir_et_butonu;
	public GameObject obj_SatinalOnay;
	public GameObject obj_SatinalRed;
	void Start()
	{
		kazanimlar = GetComponent<MyGPGS>();
		// butonKontrol overwrites this with the per-car key.
		i_arabaAlindi = prefsMGS.GetInt ("ALINDI");
		butonKontrol ();
	}
	void butonKontrol()
	{
		arabaDegistirme = GetComponent<arabaDegistirme> ();
        int mevcutArabaNumarasi = prefsMGS.GetInt("MEVCUT");
        i_arabaAlindi = prefsMGS.GetInt("ALINDI" + arabaDegistirme.i_mevcutAraba);
        // A car other than the selected one shows buy or use; flags other than 0 or 1 leave those
        // buttons as they were.
        if (arabaDegistirme.i_mevcutAraba != mevcutArabaNumarasi) {
			g_modifiye.SetActive (false);
			switch((int) i_arabaAlindi) {
			case 0:
				g_satinAl.SetActive (true);
				g_kullan.SetActive (false);
				g_araba_fiyati.SetActive (true);
				g_tamir_et_butonu.SetActive (false);
				break;
			case 1:
				g_satinAl.SetActive (false);
				g_kullan.SetActive (true);
				g_araba_fiyati.SetActive (false);
				g_tamir_et_butonu.SetActive (false);
				break;
			}
		}
		else {
			g_modifiye.SetActive (true);
			g_kullan.SetActive (false);
			g_satinAl.SetActive (false);
			g_araba_fiyati.SetActive (false);
			g_tamir_et_butonu.SetActive (true);
		}
	}
	void kullan()
	{
		prefsMGS.SetInt ("MEVCUT", arabaDegistirme.i_mevcutAraba);
		butonKontrol ();
	}
	void arabayiAl()
	{
		intMGS mevcutParasi = prefsMGS.GetInt ("oyuncu_parasi");
		// For example, 5000 against a price of 3000 opens the confirm window; the money itself
		// changes only in satinAlOnay.
		if (mevcutParasi >= arabaDegistirme.arabalar [arabaDegistirme.i_mevcutAraba].GetComponent<arabaKontrolu> ().i_arabaFiyati) {
			obj_SatinalOnay.SetActive (true);
		} else {
			obj_SatinalRed.SetActive (true);
		}
	}
	public void satinAlOnay() {
		kazanimlar.basari ("ACHIEVEMENT_ID_PLACEHOLDER_1");
		// The counter goes from 0 to 1 on the first confirmed purchase and then stays at 1; later
		// purchases send the second achievement instead.
		int satin_alma_sayaci = (int)prefsMGS.GetInt ("GPGS_galerici");
		if (satin_alma_sayaci < 1) {
			prefsMGS.SetInt ("GPGS_galerici", satin_alma_sayaci + 1);
		} else {
			kazanimlar.basari ("ACHIEVEMENT_ID_PLACEHOLDER_2");
		}
		intMGS mevcutParasi = prefsMGS.GetInt ("oyuncu_parasi");
		// For example, 5000 minus a price of 3000 stores 2000.
		mevcutParasi = mevcutParasi - arabaDegistirme.arabalar [arabaDegistirme.i_mevcutAraba].GetComponent<arabaKontrolu> ().i_arabaFiyati;
		prefsMGS.SetInt ("oyuncu_parasi",mevcutParasi);
		prefsMGS.SetInt ("ALINDI" + arabaDegistirme.i_mevcutAraba, 1);
		// Runs again so the bought car now shows the use button.
		butonKontrol ();
	}
}
