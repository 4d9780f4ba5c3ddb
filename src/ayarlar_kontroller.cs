/*
 * Shows the saved control scheme ('kontrol_tipi', 0 when missing) on three toggles and saves a new
 * choice. The baslangic flag blocks kontrol_yontemi until kontrol has set the toggles, so the
 * first toggle changes are not written back.
 */
using UnityEngine;
using UnityEngine.UI;

public class ayarlar_kontroller : MonoBehaviour {

    public Toggle direksiyon;
    public Toggle egim;
    public Toggle buton;
    int kontrol_tipi;
    bool baslangic = true;
	// Use this for initialization
	void Start () {
        kontrol_tipi = PlayerPrefs.GetInt("kontrol_tipi");
        kontrol();
	}
	
	public void kontrol() {
        // 0, 1 and 2 select direksiyon, egim and buton; any other value changes nothing.
        switch (kontrol_tipi)
        {
            case 0:
                direksiyon.isOn = true;
                egim.isOn = false;
                buton.isOn = false;
                break;
            case 1:
                direksiyon.isOn = false;
                egim.isOn = true;
                buton.isOn = false;
                break;
            case 2:
                direksiyon.isOn = false;
                egim.isOn = false;
                buton.isOn = true;
                break;
        }
        baslangic = false;
    }
	public void kontrol_yontemi(int numara) {
        if (!baslangic)
        {
            // Only stores the number; nothing in this class applies it.
            PlayerPrefs.SetInt("kontrol_tipi", numara);
        }
    }
}
