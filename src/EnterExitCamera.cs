using UnityEngine;

/// <summary>
/// Follows the Player car from behind and above, at the distance and height saved in the settings.
/// </summary>
public class EnterExitCamera : MonoBehaviour {

	Transform araba;
	bool takip = true;
	float uzaklik, yukseklik;

	void Start () {
		araba = GameObject.FindGameObjectWithTag ("Player").transform;
		uzaklik = 6 * PlayerPrefs.GetFloat ("kamera_uzaklik", 1);
		yukseklik = 3 * PlayerPrefs.GetFloat ("kamera_yukseklik", 1);
	}

	void LateUpdate () {
		if (takip) {
			transform.position = araba.position - araba.forward * uzaklik + Vector3.up * yukseklik;
			transform.eulerAngles = new Vector3 (0, araba.eulerAngles.y, 0);
		}
	}

	public void durdur() {
		takip = false;
	}

	public void baslat() {
		takip = true;
	}
}
