/*
 * Drives the main menu's panels from animator bools. A caller passes a bool name to animBoolTrue,
 * which sets that bool, remembers the name in s_boolAdi and starts menuObjeleri. After half a
 * second, menuObjeleri shows the panel for that name and hides the panels it replaces.
 * tiklayabilir stays false during the wait, so geri_tus_menu ignores Escape mid-transition. The
 * class also opens links, loads levels up to the stored progress, quits, and moves to the garage
 * scene.
 */
using UnityEngine;
using System.Collections;

public class anaMenu : MonoBehaviour {

    public GameObject obj_anaMenu;
    public GameObject obj_ayarlar;
    public GameObject obj_ayarlar_genel;
    public GameObject obj_ayarlar_grafik;
    public GameObject obj_ayarlar_kontroller;
    public GameObject obj_ayarlar_kamera;
    public GameObject obj_selnoBex;
    public GameObject obj_seviyeSecimi;
    public GameObject obj_panel;
    public GameObject obj_baslangicKarar;
	public GameObject obj_serbestSecim;
	/// <summary>
	/// s_boolAdi holds the last name passed to animBoolTrue, and geri_tus_menu uses it to tell
	/// which screen is showing; it is empty until the first call.
	/// </summary>
	[HideInInspector]
    public string s_boolAdi;
    [HideInInspector]
    public bool tiklayabilir = true;
    
    public Animator anim;

    /// <summary>
    /// Starts with the settings, sub-settings, level-selection and start-choice panels hidden;
    /// obj_ayarlar_kamera and obj_serbestSecim are not touched here.
    /// </summary>
    void Start ()
    {
        obj_ayarlar.SetActive(false);
        obj_ayarlar_genel.SetActive(false);
        obj_ayarlar_grafik.SetActive(false);
        obj_ayarlar_kontroller.SetActive(false);
        obj_selnoBex.SetActive(false);
        obj_seviyeSecimi.SetActive(false);
		obj_baslangicKarar.SetActive(false);
        
    }
    public void animBoolFalse(string boolAdi)
    {
        anim.SetBool(boolAdi, false);
    }
    public void animBoolTrue(string boolAdi)
    {
        anim.SetBool(boolAdi, true);
        s_boolAdi = boolAdi;
        // Two quick calls run two coroutines, and each reads s_boolAdi only after its wait, so
        // both act on the latest name.
        StartCoroutine("menuObjeleri");
    }

    IEnumerator menuObjeleri()
    {
        tiklayabilir = false;
        yield return new WaitForSeconds(0.5f);

        // A name without a case changes no panel but still re-enables clicks.
        switch (s_boolAdi)
        {
            case "acildiMi":
                obj_anaMenu.SetActive(true);
                obj_ayarlar.SetActive(false);
                obj_selnoBex.SetActive(false);
			    obj_baslangicKarar.SetActive(false);
                break;

            case "ayarlarAktif":
                obj_ayarlar.SetActive(true);
                obj_anaMenu.SetActive(false);
                obj_ayarlar_genel.SetActive(false);
                obj_ayarlar_grafik.SetActive(false);
                obj_ayarlar_kontroller.SetActive(false);
			    obj_ayarlar_kamera.SetActive(false);
                break;

            case "selnoBex":
                obj_selnoBex.SetActive(true);
                obj_anaMenu.SetActive(false);

                break;
			case "baslangic_karar" :
				obj_anaMenu.SetActive (false);
				obj_seviyeSecimi.SetActive (false);
				obj_serbestSecim.SetActive (false);
				obj_baslangicKarar.SetActive (true);
				break;
			case "seviye_secim" :
				obj_baslangicKarar.SetActive (false);
				obj_seviyeSecimi.SetActive (true);
				break;
			case "seviye_secim_serbest" :
				obj_baslangicKarar.SetActive (false);
				obj_serbestSecim.SetActive (true);
				break;
			case "ayarlar_genel" :
				obj_ayarlar_genel.SetActive (true);
				obj_ayarlar.SetActive (false);
				break;
			case "ayarlar_grafik" :
				obj_ayarlar_grafik.SetActive (true);
				obj_ayarlar.SetActive (false);
				break;
			case "ayarlar_kontroller" :
				obj_ayarlar_kontroller.SetActive (true);
				obj_ayarlar.SetActive (false);
				break;
            case "ayarlar_kamera":
                obj_ayarlar_kamera.SetActive(true);
                obj_ayarlar.SetActive(false);
                break;
        }
        tiklayabilir = true;
    }
   public void URLgoster(string urlAdresi)
    {

        Application.OpenURL(urlAdresi);
    }

    public void seviyeYukle(int yuklenecekSeviye)
    {
        // Stored progress defaults to 1, so a fresh save can load index 1 at most. For example,
        // with 'seviye_durumu' = 3, a request for 3 loads and a request for 4 is ignored.
        intMGS durum = prefsMGS.GetInt("seviye_durumu", 1);
        if (yuklenecekSeviye <= durum)
        {
            Application.LoadLevel(yuklenecekSeviye);            
        }
    }

    public void AppQ()
    {
        Application.Quit();
    }
    /// <summary>
    /// Clears 'acildiMi' and waits the same half second as menuObjeleri before loading the 'Garaj'
    /// scene; as an IEnumerator it only runs when started as a coroutine.
    /// </summary>
    public IEnumerator Garaj()
    {
        anim.SetBool("acildiMi", false);
        yield return new WaitForSeconds(0.5f);
        Application.LoadLevel("Garaj");
    }
}
