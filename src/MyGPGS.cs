/*
 * Signs the local user in at start and reports an achievement as fully complete by its id.
 */
using UnityEngine;

public class MyGPGS : MonoBehaviour {

	void Start () {
		Social.localUser.Authenticate ((bool basarili) => {
			print ("giris: " + basarili);
		});
	}

	public void basari(string kimlik) {
		Social.ReportProgress (kimlik, 100.0, (bool basarili) => {});
	}
}
