/*
 * Shows a random message from one of three four-entry string sets: low-speed hit, high-speed hit,
 * or warning. It sets the Animator bool "carpma" to true and clears it three seconds later. While
 * the bool is true, each of the three public methods returns without doing anything, so a new
 * message cannot replace one that is still showing. Start must run first, because it fetches the
 * Animator and fills the arrays in the language stored under the PlayerPrefs key "Dil".
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class carpma_mesaji : MonoBehaviour {

	public Text text_carpmamesaji;
	public GameObject aktif_objeler;
	Animator anim;
	/// <summary>
	/// Each array is sized 4 and is filled only by dil_degistir.
	/// </summary>
	string[] s_dusukhiz = new string[4];
	string[] s_yuksekhiz = new string[4];
	string[] s_uyari_yazilari = new string[4];

	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator> ();
		dil_degistir();
	}

	public void dusuk_yaziBelirle() {
		// The animator bool serves as the busy flag shared by all three message methods, so a call
		// made within three seconds of another is ignored.
		if (!anim.GetBool ("carpma")) {//Animasyon biyere kadar oynamıyorsa!
			anim.SetBool ("carpma", true);
			// The int overload excludes the upper bound, so the index is 0 to 3.
			int number = Random.Range (0, s_dusukhiz.Length);
			text_carpmamesaji.text = s_dusukhiz[number];
			// This method only ever activates aktif_objeler and never deactivates it.
			aktif_objeler.SetActive (true);
			// Started by name, and it only clears the bool after three seconds.
			StartCoroutine ("boolfalse");
		}
	}

	public void yuksek_yaziBelirle() {//Yüksek hasar aldığında olan hasar
		if (!anim.GetBool ("carpma")) {
			anim.SetBool ("carpma", true);
			int number = Random.Range (0, s_yuksekhiz.Length);
			text_carpmamesaji.text = s_yuksekhiz [number];
			aktif_objeler.SetActive (true);
			StartCoroutine ("boolfalse");
		}
	}

	public void uyari_goster() {//Uyarı vermek için!!
		if (!anim.GetBool ("carpma")) {
			anim.SetBool ("carpma", true);
			int number = Random.Range (0, s_uyari_yazilari.Length);
			text_carpmamesaji.text = s_uyari_yazilari[number];
			aktif_objeler.SetActive (true);
			StartCoroutine ("boolfalse");
		}
	}

	/// <summary>
	/// Releases the busy flag, so the next call can show a message.
	/// </summary>
	IEnumerator boolfalse() {//Bu Coroutine Animasyonun oynadığı süreyi sayıyor ond an sonra yazının kapanması için ON/OFF yaptırıyor.
		yield return new WaitForSeconds (3f);//Ki 3 saniyeden sonra ON/OFF edilecek.
		anim.SetBool ("carpma", false);
	}
	/// <summary>
	/// Public, so it can be called again to reload the texts for a changed "Dil".
	/// </summary>
	public void dil_degistir() {
		// A missing key reads as 0, which selects the English texts. Any value other than 0, 1 or
		// 2 leaves the arrays holding null.
		int dil = PlayerPrefs.GetInt("Dil");
		switch(dil)
		{
		case 0:
			s_dusukhiz[0] = "A small scratch. Get looked at anytime.";
			s_dusukhiz [1] = "Rubbed a little... Keep it low.";
			s_dusukhiz [2] = "I've seen worst, your car hit a little.";
			s_dusukhiz [3] = "Wax polish work, you did not hit fast.";
			s_yuksekhiz [0] = "You got off cheap, you've had a lucky escape!";
			s_yuksekhiz [1] = "You hit fast, it's bad!";
			s_yuksekhiz [2] = "Someone call the ambulance!";
			s_yuksekhiz [3] = "You're aaa... Traffic monster!";
			s_uyari_yazilari [0] = "Damage level of the car at max, you must get it repaired!";
			s_uyari_yazilari [1] = "Vehicle control is become difficult, you should get it repaired now.";
			s_uyari_yazilari [2] = "It is time to repair the car by sparing no expense.";
			s_uyari_yazilari [3] = "The car was crying... \"Fix me\" it was saying...";
			break;
		case 1:
			s_dusukhiz[0] = "Ufak bir çizik. Bir ara baktırırsın.";
			s_dusukhiz [1] = "Biraz sürttü, çaktırma. :)";
			s_dusukhiz [2] = "Gaz fren şanzıman, çarptı biraz araban.";
			s_dusukhiz [3] = "Hızlı çarpmadın, bir pasta cilalık iş çıktı.";
			s_yuksekhiz [0] = "Ucuz atlattın, verilmiş sadakan varmış!";
			s_yuksekhiz [1] = "Hızlı çarptın, sağlam çarptın!";
			s_yuksekhiz [2] = "Biri ambulansı arasın!";
			s_yuksekhiz [3] = "O biiir... Trafik canavarı!";
			s_uyari_yazilari [0] = "Aracın hasar seviyesi en üst seviyeye geldi, tamir ettirmelisin!";
			s_uyari_yazilari [1] = "Aracın kontrolü çok zorlaştı, artık tamir ettirmelisin.";
			s_uyari_yazilari [2] = "Paraya kıyıp arabayı tamir etme zamanı geldide geçiyor...";
			s_uyari_yazilari [3] = "Araba ağlıyordu, tamir et beni diyordu...";
			break;
		case 2:
			s_dusukhiz[0] = "Э то всего лишь меленькая царарина. Когда-то ремонтируешь. ";
			s_dusukhiz [1] = "Немного зацепил, без проблем.";
			s_dusukhiz [2] = "Немного зацепил, без проблем.";
			s_dusukhiz [3] = "Не опастный удар!";
			s_yuksekhiz [0] = "Лехко отделался!";
			s_yuksekhiz [1] = "Ударил из-за бальшой скорости, придется ремонтировать!";
			s_yuksekhiz [2] = "Пусть кто-то звонит в скорую помощ!";
			s_yuksekhiz [3] = "Он ааа..... монстр дорожного движения!";
			s_uyari_yazilari [0] = "Машина уже непригоднaya, нужен ремонт!";
			s_uyari_yazilari [1] = "Управлять машиной очень тяжело, нужен ремонт!";
			s_uyari_yazilari [2] = "Пришо время тратить деньги на улучшение состояния машины. ";
			s_uyari_yazilari [3] = "Машина как будто бы кричит \"ремонтируй меня\".";
			break;
		}
	}
}
