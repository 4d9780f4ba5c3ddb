/*
 * Makes this Button non-interactable in Start if prefsMGS has the key "reklam_yok".
 */
using UnityEngine;

public class satinal_interact : MonoBehaviour {

	void Start () {
		if (prefsMGS.HasKey("reklam_yok")) {
			GetComponent<UnityEngine.UI.Button> ().interactable = false;
		}
	}
}
