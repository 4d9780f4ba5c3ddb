/*
 * On start, when the stored 'GPGS_galerici' count is 0 (satinAlOnay has not run yet), shows
 * kilitUyariPenceresi and hides yildizUyariPenceresi.
 */
using UnityEngine;

public class kilit_acma : MonoBehaviour {

    public GameObject yildizUyariPenceresi;
    public GameObject kilitUyariPenceresi;
	void Start () {
		if ((int)prefsMGS.GetInt("GPGS_galerici") == 0) {
			kilitUyariPenceresi.SetActive (true);
			yildizUyariPenceresi.SetActive (false);
		}
	}
	
}
