/*
 * Maps Escape in the garage to one step back. From garaj, or before any switch, it exits to the
 * menu; from modifiye it goes to garaj; from renk or zirh it goes to modifiye. It only acts while
 * garajYoneticisi allows clicks.
 */
using UnityEngine;

public class geri_tus_garaj : MonoBehaviour {

    public garajYoneticisi garaj_script;
	public arabaDegistirme arabadegistirme_script;
	public GameObject renkal_onaypenceresi;
	public GameObject arkaplan;

    // Update is called once per frame
    void LateUpdate () {
		if (Input.GetKeyUp (KeyCode.Escape) && garaj_script.tiklayabilir) {
			switch (garaj_script.s_durum) {
			case "":
			case "garaj":
				garaj_script.cikisFonk ();
				break;
			case "modifiye":
				garaj_script.animBoolDegistir ("garaj");
				break;
			// Leaving renk also calls RenkKapatButon and clears 'tamirEtAnim' on
			// arabadegistirme_script, then hides the confirm window and its background.
			case "renk":
				garaj_script.animBoolDegistir ("modifiye");	
				arabadegistirme_script.RenkKapatButon ();
				arabadegistirme_script.animBoolFalse ("tamirEtAnim");
				renkal_onaypenceresi.SetActive (false);
				arkaplan.SetActive (false);
				break;
			case "zirh":
				garaj_script.animBoolDegistir ("modifiye");
				break;
			}
		}
	}
}
