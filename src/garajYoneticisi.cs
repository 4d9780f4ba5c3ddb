/*
 * Switches the garage between its garaj, modifiye, renk and zirh panels behind a black screen, and
 * handles leaving to the menu. animBoolDegistir starts menuObjeleri, which blocks clicks, shows
 * obj_SiyahEkran and sets the 'degistir' animator bool. It swaps the panels after 0.25 s, then
 * clears all three after another 0.25 s. geri_tus_garaj reads s_durum and tiklayabilir to decide
 * what Escape does.
 */
using UnityEngine;
using System.Collections;

public class garajYoneticisi : MonoBehaviour {

	public GameObject obj_Garaj;
	public GameObject obj_Modifiye;
	public GameObject obj_Renk;
	public GameObject obj_Zirh;
	public GameObject obj_SiyahEkran;
	/// <summary>
	/// s_durum holds the last panel name requested; it is empty until the first switch, and
	/// geri_tus_garaj treats an empty value like 'garaj'.
	/// </summary>
	[HideInInspector]
	public string s_durum;
	[HideInInspector]
	public bool tiklayabilir = true;

	public reklamlar reklam_yonetimi;

	private Animator anim;
	// Use this for initialization
	void Start () {
		tiklayabilir = true;
		anim = GetComponent<Animator>();
		StartCoroutine ("baslangic");
		obj_Modifiye.SetActive (false);
		obj_Renk.SetActive (false);
		obj_Zirh.SetActive (false);
	}
	IEnumerator baslangic() {
		yield return new WaitForSeconds (0.25f);
		// Hides the black screen a quarter second after the scene starts.
		obj_SiyahEkran.SetActive (false);
	}
	/// <summary>
	/// Covers the screen and calls reklam_yonetimi.reklam_sil before the cikis coroutine loads the
	/// 'Menu' scene.
	/// </summary>
	public void cikisFonk() {
		obj_SiyahEkran.SetActive (true);
		reklam_yonetimi.reklam_sil ();
		StartCoroutine ("cikis");
	}
	IEnumerator cikis() {
		// Nothing here sets tiklayabilir back, because the 'Menu' load follows.
		tiklayabilir = false;
		anim.SetBool ("kapanis", true);
		yield return new WaitForSeconds (0.25f);
		Application.LoadLevel ("Menu");
	}
    public void animBoolDegistir(string degistir)
    {
        // While 'degistir' is true a switch is already running, so a second request is dropped
        // rather than queued.
        if (anim.GetBool("degistir") == false)
        {
            this.s_durum = degistir;
            StartCoroutine("menuObjeleri");
        }
    }
    IEnumerator menuObjeleri()
    {
        tiklayabilir = false;
        obj_SiyahEkran.SetActive(true);
        anim.SetBool("degistir", true);

        yield return new WaitForSeconds(0.25f);

        // Each case shows one panel and hides the other three; an unknown name changes no panel
        // but still runs the closing half.
        switch (s_durum)
        {
            case "garaj":
                obj_Garaj.SetActive(true);
				obj_Modifiye.SetActive(false);
				obj_Renk.SetActive(false);
				obj_Zirh.SetActive(false);
                break;
            case "modifiye":
                obj_Modifiye.SetActive(true);
				obj_Garaj.SetActive(false);
				obj_Renk.SetActive(false);
				obj_Zirh.SetActive(false);
                break;
            case "renk":
                obj_Renk.SetActive(true);
				obj_Modifiye.SetActive(false);
				obj_Garaj.SetActive(false);
				obj_Zirh.SetActive(false);
                break;
			case "zirh":
				obj_Zirh.SetActive(true);
				obj_Modifiye.SetActive(false);
				obj_Garaj.SetActive(false);
				obj_Renk.SetActive(false);
				break;
		}

        yield return new WaitForSeconds(0.25f);

        anim.SetBool("degistir", false);
        obj_SiyahEkran.SetActive(false);
        tiklayabilir = true;
    }
}
