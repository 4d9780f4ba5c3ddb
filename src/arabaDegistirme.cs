/*
 * Shows one car from arabalar at a time. Awake starts from the index saved under MEVCUT.
 * araba_degistir then steps through the array with wrap-around and sends butonKontrol to this
 * GameObject's components, and RenkKapatButon restores the shown car's saved colour.
 */
using UnityEngine;

public class arabaDegistirme : MonoBehaviour {

	public GameObject[] arabalar;
	[HideInInspector]
	public int i_mevcutAraba;
	public Animator anim;

	void Awake () {
		// Garajda yalnızca kullanılan araba gözükür.
		i_mevcutAraba = prefsMGS.GetInt ("MEVCUT");
		for (int i = 0; i < arabalar.Length; i++) {
			arabalar [i].SetActive (i == i_mevcutAraba);
		}
	}

	public void araba_degistir(bool ileri) {
		arabalar [i_mevcutAraba].SetActive (false);
		// Adding arabalar.Length keeps the left operand non-negative, because C# % keeps the sign
		// of the dividend; with three cars, going back from 0 gives (0 - 1 + 3) % 3 = 2.
		i_mevcutAraba = (i_mevcutAraba + (ileri ? 1 : -1) + arabalar.Length) % arabalar.Length;
		arabalar [i_mevcutAraba].SetActive (true);
		SendMessage ("butonKontrol");//satinAl butonları yeniler
	}

	/// <summary>
	/// Puts the shown car's body back to its saved colour, as menu_araci reads it.
	/// </summary>
	public void RenkKapatButon() {
		arabaKontrolu araba = arabalar [i_mevcutAraba].GetComponent<arabaKontrolu> ();
		if (prefsMGS.HasKey ("renkprefs_r" + araba.araba_adi)) {
			araba.body.material.color = new Color (prefsMGS.GetFloat ("renkprefs_r" + araba.araba_adi), prefsMGS.GetFloat ("renkprefs_g" + araba.araba_adi), prefsMGS.GetFloat ("renkprefs_b" + araba.araba_adi));
		}
	}

	public void animBoolFalse(string boolAdi) {
		anim.SetBool (boolAdi, false);
	}
}
