/*
 * Sets each listed object to layer 2 when ignore is true, and to layer 0 otherwise.
 */
using UnityEngine;

public class ignoreRaycasting : MonoBehaviour {

	public GameObject[] ignoringObject;

	public void ignoreR(bool ignore) {//menü araçların raycasting'ini kapatıyor.
		if (ignore) {
			for (int i = 0; i < ignoringObject.Length; i++) {
				ignoringObject [i].layer = 2;
			}
		} else {
			for (int i = 0; i < ignoringObject.Length; i++) {
				ignoringObject [i].layer = 0;
			}
		}
	}
}
