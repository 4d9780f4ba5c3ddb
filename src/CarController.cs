using UnityEngine;

/// <summary>
/// Drives the car while canControl: throttle and steering axes, or the phone's tilt when
/// "kontrol_tipi" is 1. Crashes add damage and cost; high speed earns the bonus.
/// </summary>
public class CarController : MonoBehaviour {

	public bool canControl = true;
	public string arabaAdi;
	public oyunSonu oyun_sonu;//öğreticide yok
	public carpma_mesaji carpma_script;//öğreticide yok
	const float azami_hiz = 10f;//tam gazda m/s
	const float donus_hizi = 45f;//tam direksiyon ve tam hızda derece/s
	bool geri;
	bool egim;//kontrol_tipi 1: telefonu eğerek

	void Start () {
		egim = PlayerPrefs.GetInt ("kontrol_tipi") == 1;
	}

	public void vites() {
		geri = !geri;
	}

	void FixedUpdate () {
		float hiz = 0;
		if (canControl) {
			float direksiyon = egim ? Input.acceleration.x : Input.GetAxis ("Horizontal");
			hiz = Input.GetAxis ("Vertical") * azami_hiz * (geri ? -1 : 1);
			// Dönüş hızla orantılı, geri giderken ters yöne döner.
			transform.Rotate (0, direksiyon * donus_hizi * hiz / azami_hiz * Time.deltaTime, 0);
			transform.position = transform.position + transform.forward * (hiz * Time.deltaTime);
		}
		if (Mathf.Abs (hiz) >= 9 && oyun_sonu != null) {
			oyun_sonu.yuksek_hiz_parasi++;
		}
	}

	void OnCollisionEnter(Collision carpisma) {
		float carpma_hizi = carpisma.relativeVelocity.magnitude;
		int hasar = Mathf.Min (prefsMGS.GetInt ("HS_" + arabaAdi) + (int)carpma_hizi, 50);
		prefsMGS.SetInt ("HS_" + arabaAdi, hasar);
		if (oyun_sonu != null) {
			oyun_sonu.carpma_miktari_parasi += (int)carpma_hizi * 10;
		}
		if (carpma_script == null) {
			return;
		}
		if (hasar == 50) {
			carpma_script.uyari_goster ();
		} else if (carpma_hizi > 5) {
			carpma_script.yuksek_yaziBelirle ();
		} else {
			carpma_script.dusuk_yaziBelirle ();
		}
	}
}
