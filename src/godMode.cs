/*
 * Deactivates every object in pasif when Start runs.
 */
using UnityEngine;

public class godMode : MonoBehaviour {

	public GameObject[] pasif;

	void Start () {
		for (int i = 0; i < pasif.Length; i++) {
			pasif[i].SetActive(false);
		}
	}
}
