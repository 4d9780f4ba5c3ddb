/*
 * Rotates targetItem around the world Y axis when one finger drags over any collider seen by this
 * camera, and can ease it back to its starting angles. Start saves the starting local angles and a
 * copy with y set to 359.9. rotasyon_sifirla starts rotasyonMethod, which lerps from the current
 * angles toward one of these two targets.
 */
using UnityEngine;
using System.Collections;

public class swipe : MonoBehaviour
{

	//Select the GameObject in the Inspector to rotate
	public GameObject targetItem;
	//Rotation speed
    public float rotationRate = 0.4f;
    private Vector3 rotasyon;
    private Vector3 rotasyon_ters;
    private Camera kamera;

    // Use this for initialization
    void Start()
    {
        rotasyon = targetItem.transform.localEulerAngles;
        rotasyon_ters = new Vector3(targetItem.transform.localEulerAngles.x, 359.9f, targetItem.transform.localEulerAngles.z);
        kamera = GetComponent<Camera>();
	}
	
    void Update()
    {
        if (Input.touchCount > 0)
        {
            Touch touch = Input.GetTouch(0);
            Ray ray = kamera.ScreenPointToRay(touch.position);
            RaycastHit hit;

            // The ray from the first touch must hit some collider; the hit object is not checked
            // against targetItem.
            if (Physics.Raycast(ray, out hit))
            {
                if (Input.touchCount == 1)
                {
                    if (touch.phase == TouchPhase.Moved)
                    {
                        // Only horizontal drag counts: for example, 10 pixels to the right at a
                        // rate of 0.4 turns the item by -4 degrees.
                        targetItem.transform.Rotate(0f, -touch.deltaPosition.x * rotationRate, 0f, Space.World);
                    }
                }
            }
        }
	}
	public void rotasyon_sifirla()
	{
		StartCoroutine ("rotasyonMethod");
	}
	IEnumerator rotasyonMethod() {
		Vector3 baslangic = targetItem.transform.localEulerAngles;
		float hesaplama_suresi = 2f;
		// Vector3.Lerp moves each Euler component in a straight line, so for y above 180 the
		// target is 359.9; for example, from 300 it climbs 59.9 degrees to 359.9.
		if (targetItem.transform.localEulerAngles.y > 180f) {
			float zamanlayici = 0f;
			while (zamanlayici < hesaplama_suresi) {
				float islemSuresi = zamanlayici / hesaplama_suresi;
				targetItem.transform.localEulerAngles = Vector3.Lerp (baslangic, rotasyon_ters, islemSuresi);			
				yield return null;
				// The timer runs four times faster than real time, so reaching 2 takes about 0.5
				// seconds. The lerp fraction stays below 1, so the assignment after the loop snaps
				// to the exact target.
				zamanlayici += Time.deltaTime * 4f;
			}
			targetItem.transform.localEulerAngles = rotasyon_ters;
		} else {
			float zamanlayici = 0f;
			while (zamanlayici < hesaplama_suresi) {
				float islemSuresi = zamanlayici / hesaplama_suresi;
				targetItem.transform.localEulerAngles = Vector3.Lerp (baslangic, rotasyon, islemSuresi);			
				yield return null;
				zamanlayici += Time.deltaTime * 4f;
			}
			targetItem.transform.localEulerAngles = rotasyon;
		}
	}
}
