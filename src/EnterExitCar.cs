using UnityEngine;

/// <summary>
/// Sits on a child of the car; leaving the car takes its control away.
/// </summary>
public class EnterExitCar : MonoBehaviour {

	public void kullanmayiBirak() {
		GetComponentInParent<CarController> ().canControl = false;
	}
}
