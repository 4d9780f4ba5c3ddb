/*
 * Moves the park_alani object to a position and rotation chosen by the saved value "mevcut_seviye"
 * and copies that level's numbers into the PAKS component. It also instantiates one prefab per
 * level and shows either the sound-on or the sound-off object. Awake does the level setup first,
 * then calls sesKontrol.kontrol_ses_guncelle, then reads "ses_seviyesi" to pick the sound object.
 * When godMode is true, the level lookup and the prefab step are both skipped. Only the sound
 * steps run in that case, and park_alani stays where the scene placed it.
 */
using UnityEngine;
public class baslangic_yonetimi : MonoBehaviour {
	
	/// <summary>
	/// Awake repositions this object at the end of park_pozisyon_datasi, so it must be assigned
	/// unless godMode is on.
	/// </summary>
	public GameObject park_alani;//spawn olacağı objenin anahtarı
	public GameObject obj_sesacik;//sesacık objemiz.
	public GameObject obj_seskapali;//seskapali objemiz.
	/// <summary>
	/// Gets i_minY and i_maxY written for most levels. Three levels also set i_minY2, i_maxY2 and
	/// cift_tarafli_park, so it must be assigned whenever godMode is off.
	/// </summary>
	public parkAngleKontrol PAKS;
	/// <summary>
	/// When true, Awake skips both park_pozisyon_datasi and prefab.
	/// </summary>
	public bool godMode;
	public GameObject[] prefabs;//spawn olacak prefablerimiz
	/// <summary>
	/// These two fields stay at Vector3.zero if no case matches. A level outside 1 to 50 therefore
	/// puts park_alani at local origin with zero rotation.
	/// </summary>
	Vector3 park_pozisyon;//aracımızın spawn olacağı yer
	Vector3 park_rotasyon;//aracımızın spawn olacağı yerdeki rotasyonu
	
	void Awake() {
		// The sound UI below is handled even in godMode.
		if (!godMode) {
			park_pozisyon_datasi ();//parkın pozisyonu seviyeye göre belirtiliyor
			prefab ();//prefab üzerindeki seviye haritaları kullanıcının seviyesine göre aktif ediliyor.
		}
		// Runs before the UI check, so any side effect of kontrol_ses_guncelle comes before one of
		// the two sound objects is hidden.
		sesKontrol.kontrol_ses_guncelle ();//ses güncellemesi açılışta gerçekleştiriliyor.
		// A missing key reads as 0, which is below 0.1. A fresh install therefore hides
		// obj_sesacik and keeps obj_seskapali visible. Each object is only ever deactivated here,
		// never activated.
		if (PlayerPrefs.GetFloat ("ses_seviyesi") < 0.1f) {//ses seviyesine göre kapalı yada açık arayüzü açık ediyor.
			obj_sesacik.SetActive (false);
		} else {
			obj_seskapali.SetActive (false);
		}
	}
	
	/// <summary>
	/// Instantiates at most one prefab, the one whose array index equals the level minus one.
	/// </summary>
	void prefab() {
		// Level 3 gives index 2, so prefabs[2] is spawned. A saved level of 0 gives -1 and a level
		// past the array length gives an index with no match, so in both cases nothing is spawned.
		int numberofPrefab = prefsMGS.GetInt ("mevcut_seviye")-1;
		
		for (int i = 0; i < prefabs.Length; i++) {
			if(i == numberofPrefab) {
				Instantiate(prefabs[i]);
			}
		}
	}
	
	/// <summary>
	/// Takes the saved level and looks up a hard-coded position and rotation for it. Most levels
	/// also write a pair of values into PAKS, and every pair in this switch spans 10, for example
	/// 31 to 41.
	/// </summary>
	void park_pozisyon_datasi() {
		int seviye = prefsMGS.GetInt ("mevcut_seviye");
		// Levels 5, 11, 17, 19, 33, 45 and 49 set no PAKS values. For those levels PAKS keeps
		// whatever it already held. cift_tarafli_park is only ever set to true here, never reset
		// to false.
		switch (seviye) {
		// One of three levels that also fill the second range and set cift_tarafli_park; the other
		// two are 21 and 29.
		case 1:
			park_pozisyon = new Vector3(-88.190f, -6.44f, -96.49f);
			park_rotasyon = new Vector3(0, 36.45912f, 0f);
			PAKS.i_minY = 31;
			PAKS.i_maxY = 41;
			PAKS.i_minY2 = 211;
			PAKS.i_maxY2 = 221;
			PAKS.cift_tarafli_park = true;
			break;
		case 2:
			park_pozisyon = new Vector3(-110.4310f, -2.512903f, 30.53061f);
			park_rotasyon = new Vector3(3.148376f, 111.0187f, 0);
			PAKS.i_minY = 286;
			PAKS.i_maxY = 296;
			break;
		case 3:
			park_pozisyon = new Vector3(-60.03012f, -6.44f, -83.93446f);
			park_rotasyon = new Vector3(0, 293.5485f, 0f);
			PAKS.i_minY = 108;
			PAKS.i_maxY = 118;
			break;
		case 4:
			park_pozisyon = new Vector3(-171.18f, 1.34f, 57.970f);
			park_rotasyon = new Vector3(5.786194f, 95.61563f, 5.486496f);
			PAKS.i_minY = 271;
			PAKS.i_maxY = 281;
			break;
		// No PAKS values are written for this level.
		case 5:
			park_pozisyon = new Vector3(-106.7801f, -6.44f, -121.7645f);
			park_rotasyon = new Vector3(0, 216.4589f, 0f);
			break;
		case 6:
			park_pozisyon = new Vector3(-121.76f, -0.47f, 51.960f);
			park_rotasyon = new Vector3(0, 23.46698f, 0f);
			PAKS.i_minY = 199;
			PAKS.i_maxY = 209;
			break;
		case 7:
			park_pozisyon = new Vector3(-82.66013f, -6.44f, -81.13445f);
			park_rotasyon = new Vector3(0, 126.4589f, 0f);
			PAKS.i_minY = 301;
			PAKS.i_maxY = 311;
			break;
		case 8:
			park_pozisyon = new Vector3(-110.4335f, -2.160655f, 34.81361f);
			park_rotasyon = new Vector3(357.2292f, 290.2066f, 358.9807f);
			PAKS.i_minY = 105;
			PAKS.i_maxY = 115;
			break;
		case 9:
			park_pozisyon = new Vector3(-86.25012f, -6.44f, -108.3845f);
			park_rotasyon = new Vector3(0, 36.45889f, 0f);
			PAKS.i_minY = 211;
			PAKS.i_maxY = 221;
			break;
		case 10:
			park_pozisyon = new Vector3(-116.0700f,0.3000013f, 78.82000f);
			park_rotasyon = new Vector3(-0.5948f, 20.0654f, -8.2628f);
			PAKS.i_minY = 195;
			PAKS.i_maxY = 205;
			break;
		case 11:
			park_pozisyon = new Vector3(-55.9f, -6.44f, -66.55f);
			park_rotasyon = new Vector3(0, -143.5411f, 0);
			break;
		case 12:
			park_pozisyon = new Vector3(-110.485f, -2.158f, 34.77532f);
			park_rotasyon = new Vector3(2.770798f, 110.2066f, 1.019318f);
			PAKS.i_minY = 287;
			PAKS.i_maxY = 297;
			break;
		case 13:
			park_pozisyon = new Vector3(-95.45012f, -6.44f, -47.33445f);
			park_rotasyon = new Vector3(0, -53.54114f, 0);
			PAKS.i_minY = 121;
			PAKS.i_maxY = 131;
			break;
		case 14:
			park_pozisyon = new Vector3(-135.98f, 0.58f, 71.08f);
			park_rotasyon = new Vector3(-3.173828f, 21.17595f, 0);
			PAKS.i_minY = 196;
			PAKS.i_maxY = 206;
			break;
		case 15:
			park_pozisyon = new Vector3(-85.73013f, -6.44f, -69.794460f);
			park_rotasyon = new Vector3(0, 306.4589f, 0f);
			PAKS.i_minY = 121;
			PAKS.i_maxY = 131;
			break;
		case 16:
			park_pozisyon = new Vector3(-140.035f, 0.01180542f, 57.054120f);
			park_rotasyon = new Vector3(358.7147f, 270.2884f, 2.705124f);
			PAKS.i_minY = 85;
			PAKS.i_maxY = 95;
			break;
		case 17:
			park_pozisyon = new Vector3(-75.72012f, -6.44f, -93.524454f);
			park_rotasyon = new Vector3(0, 216.4589f, 0f);
			break;
		case 18:
			park_pozisyon = new Vector3(-166.7742f, 1.467337f, 49.88085f);
			park_rotasyon = new Vector3(-4.609009f, -74.33315f, 0);
			PAKS.i_minY = 100;
			PAKS.i_maxY = 110;
			break;
		case 19:
			park_pozisyon = new Vector3(-106.330100f, -6.44f, -56.184460f);
			park_rotasyon = new Vector3( 0,216.4589f, 0f);
			break;
		case 20:
			park_pozisyon = new Vector3(-126.21f, 0.10f, 58.8345f);
			park_rotasyon = new Vector3(357.2479f, 291.2355f, 358.9311f);
			PAKS.i_minY = 105;
			PAKS.i_maxY = 115;
			break;
		// Writes two ranges, 121 to 131 and 301 to 311, and turns on cift_tarafli_park.
		case 21:
			park_pozisyon = new Vector3(-79.86f, -6.44f, -77.04f);
			park_rotasyon = new Vector3(0, -53.5411f, 0);
			PAKS.i_minY = 121;
			PAKS.i_maxY = 131;
			PAKS.i_minY2 = 301;
			PAKS.i_maxY2 = 311;
			PAKS.cift_tarafli_park = true;
			break;
		case 22:
			park_pozisyon = new Vector3(-157.39f, 0.55f, 56.66f);
			park_rotasyon = new Vector3(2.9421f, 104.7163f, 359.9236f);
			PAKS.i_minY = 278;
			PAKS.i_maxY = 288;
			break;
		case 23:
			park_pozisyon = new Vector3(-96.64024f, -6.44f, -122.6389f);
			park_rotasyon = new Vector3( 0,36.46f, 0f);
			PAKS.i_minY = 211;
			PAKS.i_maxY = 221;
			break;
		case 24:
			park_pozisyon = new Vector3(-123.5255f, -0.2850581f, 51.30671f);
			park_rotasyon = new Vector3(4.5834f, 111.7221f, 0.4857f);
			PAKS.i_minY = 287;
			PAKS.i_maxY = 297;
			break;
		case 25:
			park_pozisyon = new Vector3(-81.77891f, -6.44f, -79.09976f);
			park_rotasyon = new Vector3(0f, -233.5412f, 0);
			PAKS.i_minY = 301;
			PAKS.i_maxY = 311;
			break;
		case 26:
			park_pozisyon = new Vector3(-116.7431f, 0.5412585f, 80.580190f);
			park_rotasyon = new Vector3(4.590176f, 110.8507f, 0.4159511f);
			PAKS.i_minY = 285;
			PAKS.i_maxY = 295;
			break;
		case 27:
			park_pozisyon = new Vector3(-83.2f, -6.44f, -81.02f);
			park_rotasyon = new Vector3(0, 126.4588f, 0);
			PAKS.i_minY = 301;
			PAKS.i_maxY = 311;
			break;
		case 28:
			park_pozisyon = new Vector3(-151.0600f, 0.4200036f, 43.80000f);
			park_rotasyon = new Vector3(357.4057f, 290.8362f, 359.5849f);
			PAKS.i_minY = 106;
			PAKS.i_maxY = 116;
			break;
		// Same two ranges as level 21, with a different position.
		case 29:
			park_pozisyon = new Vector3(-90.06f, -6.44f, -75.83f);
			park_rotasyon = new Vector3(0, -53.5411f, 0);
			PAKS.i_minY = 121;
			PAKS.i_maxY = 131;
			PAKS.i_minY2 = 301;
			PAKS.i_maxY2 = 311;
			PAKS.cift_tarafli_park = true;
			break;
		case 30:
			park_pozisyon = new Vector3(-177.772f, 2.301f, 53.069f);
			park_rotasyon = new Vector3(357.38233f, 286.65030f, 359.77530f);
			PAKS.i_minY = 101;
			PAKS.i_maxY = 111;
			break;
		case 31:
			park_pozisyon = new Vector3(-109.07f, -6.496f, -62.16f);
			park_rotasyon = new Vector3(0, 126.4599f, 0);
			PAKS.i_minY = 301;
			PAKS.i_maxY = 311;
			break;
		case 32:
			park_pozisyon = new Vector3(-130.4449f, 0.9839969f, 84.56509f);
			park_rotasyon = new Vector3(-0.0094f, 20.4023f, -1.685f);
			PAKS.i_minY = 196;
			PAKS.i_maxY = 206;
			break;
		case 33:
			park_pozisyon = new Vector3(-97.82f, -6.44f, -110.4f);
			park_rotasyon = new Vector3(0, 216.46f, 0);
			break;
		case 34:
			park_pozisyon = new Vector3(-121.4980f, -1.399f, 32.788f);
			park_rotasyon = new Vector3(-5.1511f,-69.3172f,0);
			PAKS.i_minY = 106;
			PAKS.i_maxY = 116;
			break;
		case 35:
			park_pozisyon = new Vector3(-89.8900f, -6.601f, -75.89f);
			park_rotasyon = new Vector3(0, 306.4600f, 0);
			PAKS.i_minY = 121;
			PAKS.i_maxY = 131;
			break;
		case 36:
			park_pozisyon = new Vector3(-177.8393f, 2.304457f, 53.04194f);
			park_rotasyon = new Vector3(4.803865f, 109.4331f, 359.3837f);
			PAKS.i_minY = 283;
			PAKS.i_maxY = 293;
			break;
		case 37:
			park_pozisyon = new Vector3(-56.71f, -6.76f, -54.29f);
			park_rotasyon = new Vector3(2.153f, 36.46f, 0);
			PAKS.i_minY = 211;
			PAKS.i_maxY = 221;
			break;
		case 38:
			park_pozisyon = new Vector3(-130.4821f, 0.9860028f, 84.61789f);
			park_rotasyon = new Vector3(0.009371553f, 200.4023f, 1.685f);
			PAKS.i_minY = 16;
			PAKS.i_maxY = 26;
			break;
		case 39:
			park_pozisyon = new Vector3(-113.7120f, -6.44f, -34.427f);
			park_rotasyon = new Vector3(0, 126.4599f, 0);
			PAKS.i_minY = 301;
			PAKS.i_maxY = 311;
			break;
		case 40:
			park_pozisyon = new Vector3(-128.2170f, 0.1090f, 57.997f);
			park_rotasyon = new Vector3(1.663149f, 201.1813f, 3.461375f);
			PAKS.i_minY = 16;
			PAKS.i_maxY = 26;
			break;
		case 41:
			park_pozisyon = new Vector3(-52.78891f, -6.44f, -78.85976f);
			park_rotasyon = new Vector3(0f, -233.54f, 0);
			PAKS.i_minY = 301;
			PAKS.i_maxY = 311;
			break;
		case 42:
			park_pozisyon = new Vector3(-171.1491f, 1.331406f, 58.03022f);
			park_rotasyon = new Vector3(354.2138f, 275.6156f, 354.5135f);
			PAKS.i_minY = 90;
			PAKS.i_maxY = 100;
			break;
		case 43:
			park_pozisyon = new Vector3(-106.7801f, -6.44f, -121.7645f);
			park_rotasyon = new Vector3(0, 36.45884f, 0);
			PAKS.i_minY = 211;
			PAKS.i_maxY = 221;
			break;
		case 44:
			park_pozisyon = new Vector3(-166.8237f, 1.470199f, 49.83572f);
			park_rotasyon = new Vector3(4.609009f, 105.6668f, -2.141358E-06f);
			PAKS.i_minY = 280;
			PAKS.i_maxY = 290;
			break;
		case 45:
			park_pozisyon = new Vector3(-86.25012f, -6.44f, -108.3845f);
			park_rotasyon = new Vector3(0, 216.4589f, 0);
			break;
		case 46:
			park_pozisyon = new Vector3(-121.5504f, -1.395892f, 32.74699f);
			park_rotasyon = new Vector3(5.151101f, 110.6828f, -1.285853E-06f);
			PAKS.i_minY = 285;
			PAKS.i_maxY = 295;
			break;
		case 47:
			park_pozisyon = new Vector3(-75.72012f, -6.44f, -93.524454f);
			park_rotasyon = new Vector3(0, 36.45892f, 0);
			PAKS.i_minY = 211;
			PAKS.i_maxY = 221;
			break;
		case 48:
			park_pozisyon = new Vector3(-128.1754f, 0.1045191f, 57.94448f);
			park_rotasyon = new Vector3(358.3369f, 21.18132f, 356.5386f);
			PAKS.i_minY = 195;
			PAKS.i_maxY = 205;
			break;
		case 49:
			park_pozisyon = new Vector3(-96.64024f, -6.44f, -122.6389f);
			park_rotasyon = new Vector3( 0, 216.46f, 0);
			break;
		case 50:
			park_pozisyon = new Vector3(-126.2661f, 0.102893f, 58.79730f);
			park_rotasyon = new Vector3(2.75212f, 111.2355f, 1.068915f);
			PAKS.i_minY = 287;
			PAKS.i_maxY = 297;
			break;
		}
		// Position is applied relative to the parent, while the rotation below is applied in world
		// space.
		park_alani.transform.localPosition = park_pozisyon;//parkalanı objesine alınan datalarla beraber spawn ettiriyoruz
		park_alani.transform.eulerAngles = park_rotasyon;
	}
}
