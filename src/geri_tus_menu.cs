/*
 * Gives the menu's Escape key a one-step-back behaviour based on anaMenu.s_boolAdi. Each screen
 * clears its own animator bool and opens its parent through animBoolTrue, and the main screen
 * quits. It is checked in LateUpdate and only while anaMenu.tiklayabilir is true, so a press
 * during a panel transition is dropped.
 */
using UnityEngine;

public class geri_tus_menu : MonoBehaviour {

    public anaMenu menu_script;

	// Update is called once per frame
	void LateUpdate () {

        if (Input.GetKeyUp(KeyCode.Escape) && menu_script.tiklayabilir)
        {
            // The settings panel and selnoBex go back to acildiMi, each settings page goes back to
            // ayarlarAktif, both level lists go back to baslangic_karar, and baslangic_karar goes
            // back to acildiMi. An empty s_boolAdi, before any menu change, matches no case.
            switch (menu_script.s_boolAdi)
            {
                case "acildiMi":
                    menu_script.animBoolFalse("acildiMi");
                    menu_script.AppQ();
                    break;
                case "ayarlarAktif":
                    menu_script.animBoolFalse("ayarlarAktif");
                    menu_script.animBoolTrue("acildiMi");
                    break;
                case "selnoBex":
                    menu_script.animBoolFalse("selnoBex");
                    menu_script.animBoolTrue("acildiMi");
                    break;
                case "seviye_secim":
                    menu_script.animBoolFalse("seviye_secim");
			menu_script.animBoolTrue ("baslangic_karar");
                    break;
                case "ayarlar_genel":
                    menu_script.animBoolFalse("ayarlar_genel");
                    menu_script.animBoolTrue("ayarlarAktif");
                    break;
                case "ayarlar_grafik":
                    menu_script.animBoolFalse("ayarlar_grafik");
                    menu_script.animBoolTrue("ayarlarAktif");
                    break;
                case "ayarlar_kontroller":
                    menu_script.animBoolFalse("ayarlar_kontroller");
                    menu_script.animBoolTrue("ayarlarAktif");
                    break;
                case "ayarlar_kamera":
                    menu_script.animBoolFalse("ayarlar_kamera");
                    menu_script.animBoolTrue("ayarlarAktif");
                    break;
			case "baslangic_karar":
				menu_script.animBoolFalse ("baslangic_karar");
				menu_script.animBoolTrue ("acildiMi");
				break;
			case "seviye_secim_serbest" :
				menu_script.animBoolFalse ("seviye_secim_serbest");
				menu_script.animBoolTrue ("baslangic_karar");
				break;
            }
            
        }
	}
}
