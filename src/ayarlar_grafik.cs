/*
 * Keeps four quality toggles in step with the saved 'grafik_seviyesi' and saves a new level when
 * one is chosen. Start reads the value (0 when missing) and kontrol turns on the matching toggle;
 * only after that does grafik_ayarla apply and store a choice.
 */
using UnityEngine;
using UnityEngine.UI;

public class ayarlar_grafik : MonoBehaviour {

    public Toggle kotu;
    public Toggle orta;
    public Toggle iyi;
    public Toggle cokiyi;
    int grafik_seviyesi;
    /// <summary>
    /// Stays true until kontrol finishes, so grafik_ayarla calls made while kontrol sets the
    /// toggles are ignored.
    /// </summary>
    bool baslangic = true;
	void Start () {
        grafik_seviyesi = PlayerPrefs.GetInt("grafik_seviyesi");
        kontrol();
	}	
	public void kontrol() {
        // A value outside 0 to 3 leaves every toggle as it was.
        switch (grafik_seviyesi)
        {
            case 0:
                kotu.isOn = true;
                orta.isOn = false;
                iyi.isOn = false;
                cokiyi.isOn = false;
                break;
            case 1:
                kotu.isOn = false;
                orta.isOn = true;
                iyi.isOn = false;
                cokiyi.isOn = false;
                break;
            case 2:
                kotu.isOn = false;
                orta.isOn = false;
                iyi.isOn = true;
                cokiyi.isOn = false;
                break;
            case 3:
                kotu.isOn = false;
                orta.isOn = false;
                iyi.isOn = false;
                cokiyi.isOn = true;
                break;
                
        }
        baslangic = false;
    }
	public void grafik_ayarla(int numara) {
        if (!baslangic)
        {
            // numara goes straight to QualitySettings as an index; for example, 2 selects the
            // third quality level and is saved for the next Start.
            QualitySettings.SetQualityLevel(numara);
            PlayerPrefs.SetInt("grafik_seviyesi", numara);
        }
    }
}
