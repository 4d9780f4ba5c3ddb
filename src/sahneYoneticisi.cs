/*
 * Finds the Player-tagged car at start and forwards UI actions to its EnterExitCar and
 * CarController components: leaving the car, changing gear and turning off steering control.
 */
using UnityEngine;

public class sahneYoneticisi : MonoBehaviour {

    GameObject aktifAraba;
    EnterExitCar script_enterExit;
    CarController script_carControl;

	// Use this for initialization
	void Start () {

        // Keeps the screen awake during play.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        aktifAraba = GameObject.FindGameObjectWithTag("Player");
        script_enterExit = aktifAraba.GetComponentInChildren<EnterExitCar>();
        script_carControl = aktifAraba.GetComponent<CarController>();
    }

    void arabayiBirak()
    {
        script_enterExit.kullanmayiBirak();
    }

    public void vites_degistirme()
    {
        script_carControl.vites();
    }

    public void direksiyon_pasif()
    {
        script_carControl.canControl = false;
    }
}
