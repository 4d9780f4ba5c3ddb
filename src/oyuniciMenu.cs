/*
 * Handles the in-game pause menu. oyunu_durdur toggles pause from a button or an Escape key
 * release: it freezes time, may show an ad, stops the camera script and swaps the pause and resume
 * buttons. The other public methods open and close confirmation windows and store the volume.
 */
using UnityEngine;
using UnityEngine.UI;

public class oyuniciMenu : MonoBehaviour
{
    [HideInInspector]
    public bool durdur;
    /// <summary>
    /// Copied once in Start, so a later change to reklamlar_aktif does not affect whether pausing
    /// shows an ad; resuming calls reklam_gizle either way.
    /// </summary>
    bool reklam_goster;
    public GameObject durdur_butonu, devam_butonu, onay_penceresi, ara_menu;
    public reklamlar reklam_yonetimi;
    public EnterExitCamera enterexitcam;
    public Text text_seviye_yazisi;
    [HideInInspector]
    public bool durdurulabilir = true;

    void Start()
    {
        reklam_goster = reklam_yonetimi.reklamlar_aktif;
    }

    public void oyunu_durdur()
    {
        if (durdurulabilir)
        {
            durdur = !durdur;

            if (durdur)
            {
                // A timeScale of 0 halts physics and scaled-time waits such as WaitForSeconds
                // until resuming sets it back to 1.
                Time.timeScale = 0;
                if (reklam_goster)
                {
                    reklam_yonetimi.reklam_goster();
                }
                enterexitcam.durdur();
                devam_butonu.SetActive(true);
                durdur_butonu.SetActive(false);
                ara_menu.SetActive(true);
                seviye_yazisi_ac(true);
            }
            else
            {
                Time.timeScale = 1;
                reklam_yonetimi.reklam_gizle();
                enterexitcam.baslat();
                durdur_butonu.SetActive(true);
                devam_butonu.SetActive(false);
                ara_menu.SetActive(false);
                seviye_yazisi_ac(false);
            }
        }
    }

    void LateUpdate()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            oyunu_durdur();
        }
    }

    public void menu_butonlari(GameObject aktifobje)
    {
        // The shared confirmation backdrop opens along with the given window, and pencere_kapat
        // closes both.
        onay_penceresi.SetActive(true);
        aktifobje.SetActive(true);
    }

    public void pencere_kapat(GameObject pasifobje)
    {
        onay_penceresi.SetActive(false);
        pasifobje.SetActive(false);
    }

    public void ses_butonu(float ses_duzeyi)
    {
        PlayerPrefs.SetFloat("ses_seviyesi", ses_duzeyi);
        sesKontrol.kontrol_ses_guncelle();
    }

    void seviye_yazisi_ac(bool menu_acik)
    {
        intMGS seviye = prefsMGS.GetInt("mevcut_seviye");
        int dil = PlayerPrefs.GetInt("Dil");

        switch (dil)
        {
            case 0:
                text_seviye_yazisi.text = "Level " + seviye;
                break;
            case 1:
                text_seviye_yazisi.text = seviye + ". seviye";
                break;
            case 2:
                text_seviye_yazisi.text = seviye + ". Тур";
                break;
        }

        if (menu_acik)
        {
            text_seviye_yazisi.gameObject.SetActive(true);
        }
        else
        {
            text_seviye_yazisi.gameObject.SetActive(false);
        }
    }
}
