using UnityEngine;

/// <summary>
/// One garage car: its price, and the name and body its saved colour belongs to.
/// </summary>
public class arabaKontrolu : MonoBehaviour {

	public int i_arabaFiyati;
	public string araba_adi;
	public MeshRenderer body;
}
