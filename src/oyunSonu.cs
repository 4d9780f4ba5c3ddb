/*
 * Runs the end-of-level results screen, with topla as the entry point. It stops car control,
 * counts how often the level was finished, works out the total reward, unlocks the next level by
 * stars and adds the total to the saved player money. The reward fields must already hold the
 * level's amounts when topla runs, because the sum is saved before any animation starts.
 * Afterwards, coroutines count each figure up from zero while sonuc_yazdirma copies the fields
 * into the texts every frame. When the total finishes counting, a window may open to explain why
 * the next level stays locked.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class oyunSonu : MonoBehaviour
{
    MyGPGS kazanimlar;
    [HideInInspector]
    public intMGS kalan_sure_parasi;
    [HideInInspector]
    public intMGS carpma_miktari_parasi;
    [HideInInspector]
    public intMGS ilk_oynama_parasi;
    [HideInInspector]
    public intMGS yuksek_hiz_parasi;
    [HideInInspector]
    public intMGS toplam_para;
    public GameObject[] pasif_edilecek_objeler;
    public GameObject aktif_edilecek_objeler;
    public GameObject rekorGostergesi;

    public Text text_toplampara;
    public Text text_kalansure;
    public Text text_carpma;
    public Text text_yuksekhiz;
    public Text text_ilkdefa;

    public int seviye_sayisi;

    CarController carcontroller_script;
    public GameObject uyari_penceresi;
    public Text text_seviye_yazisi;
    bool cok_oynamis;
    public Button ileri;
    public Image[] yildizlar;
    [HideInInspector]
    public int mevcut_yildiz;
    int yildiz_durumu;
    /// <summary>
    /// Target length of every count-up. The timers advance at three times deltaTime, so each count
    /// takes about 5 / 3 ≈ 1.7 seconds of scaled time.
    /// </summary>
    float hesaplama_suresi = 5f;
    public Animator anime;
    public GameObject obj_hasar_penceresi;
    public GameObject obj_yildiz_penceresi;
    public GameObject obj_aracistek_penceresi;
    /// <summary>
    /// Set in Start for level 30 while the "GPGS_galerici" value is 0. It keeps the next button
    /// disabled and replaces the star and damage windows with the car-request window.
    /// </summary>
    bool araba_sarti;

    void Start()
    {
        kazanimlar = this.GetComponent<MyGPGS>();
        carcontroller_script = GameObject.FindGameObjectWithTag("Player").GetComponent<CarController>();
        seviye_sayisi = prefsMGS.GetInt("mevcut_seviye");

        if (seviye_sayisi == 30 && prefsMGS.GetInt("GPGS_galerici") == 0)
        {
            araba_sarti = true;
        }
    }

    IEnumerator sonuc_yazdirma()
    {
        // Refreshes the texts for a fixed five seconds, longer than the count-ups, so their final
        // values are drawn before it stops.
        float zamanlayici = 5;

        while (zamanlayici > 0)
        {
            text_toplampara.text = "" + toplam_para;
            text_kalansure.text = "+" + kalan_sure_parasi;
            text_yuksekhiz.text = "+" + yuksek_hiz_parasi;
            text_ilkdefa.text = "+" + ilk_oynama_parasi;
            text_carpma.text = "-" + carpma_miktari_parasi;
            yield return null;
            zamanlayici -= Time.deltaTime;
        }
    }

    void seviye_yazisi_ac()
    {
        int dil = PlayerPrefs.GetInt("Dil");

        switch (dil)
        {
            case 0:
                text_seviye_yazisi.text = "Level " + seviye_sayisi;
                break;
            case 1:
                text_seviye_yazisi.text = seviye_sayisi + ". seviye";
                break;
            case 2:
                text_seviye_yazisi.text = seviye_sayisi + ". Тур";
                break;
        }
    }

    void kacinci_oynanis()
    {
        // Per-level finish counter. Starting from 0, the first three finishes raise it to 3. A
        // finish that reads 3 leaves it there and flags repeated play, so the fourth and later
        // finishes get the reduced reward.
        intMGS okunan = prefsMGS.GetInt("kacinci_oynanis_" + seviye_sayisi);
        if (okunan < 3)
        {
            prefsMGS.SetInt("kacinci_oynanis_" + seviye_sayisi, okunan + 1);
        }
        else
        {
            cok_oynamis = true;
        }
    }

    public void oyun_sonu_objeleri()
    {
        carcontroller_script.canControl = false;

        for (int a = 0; a < pasif_edilecek_objeler.Length; a++)
        {
            pasif_edilecek_objeler[a].SetActive(false);
        }

        aktif_edilecek_objeler.SetActive(true);

        if (rekorGostergesi != null)
        {
            rekorGostergesi.SetActive(true);
        }

        seviye_yazisi_ac();
    }

    void yildiz_kontrol()
    {
        // Reads the saved star count for this level rather than mevcut_yildiz, so unlocking and
        // the closing windows depend on whatever that key holds when topla runs.
        yildiz_durumu = prefsMGS.GetInt("yildizlar_" + seviye_sayisi);

        // Unlock thresholds depend on the level range: up to level 20 needs 1 star, 21 to 30 needs
        // 2, and 31 on needs 3. seviye_durumu moves only when it is not already past this level,
        // so replaying an old level never lowers it. For example, level 25 with 2 stars and
        // seviye_durumu 25 sets it to 26.
        if (yildiz_durumu > 0 && prefsMGS.GetInt("seviye_durumu") <= seviye_sayisi && seviye_sayisi <= 20)
        {
            prefsMGS.SetInt("seviye_durumu", seviye_sayisi + 1);
        }
        else if (yildiz_durumu > 1 && prefsMGS.GetInt("seviye_durumu") <= seviye_sayisi && seviye_sayisi >= 21 && seviye_sayisi <= 30)
        {
            prefsMGS.SetInt("seviye_durumu", seviye_sayisi + 1);
        }
        else if (yildiz_durumu > 2 && prefsMGS.GetInt("seviye_durumu") <= seviye_sayisi && seviye_sayisi >= 31)
        {
            prefsMGS.SetInt("seviye_durumu", seviye_sayisi + 1);
        }

        if (mevcut_yildiz > 0)
        {
            // mevcut_yildiz picks image index mevcut_yildiz − 1, so only that one image is shown
            // and filled; a value of 0 shows none.
            yildizlar[mevcut_yildiz - 1].gameObject.SetActive(true);
            StartCoroutine("yildizi_doldur", mevcut_yildiz - 1);

            if (seviye_sayisi == 1 && !cok_oynamis)
            {
                kazanimlar.basari("ACHIEVEMENT_ID_NOVICE_DRIVER");
            }
        }

        // The same star thresholds as the unlock above decide whether the next button becomes
        // usable; this method only enables it.
        if (!araba_sarti)
        {
            if (yildiz_durumu >= 1 && seviye_sayisi <= 20)
            {
                ileri.interactable = true;
            }
            else if (yildiz_durumu >= 2 && seviye_sayisi >= 21 && seviye_sayisi <= 30)
            {
                ileri.interactable = true;
            }
            else if (yildiz_durumu >= 3 && seviye_sayisi >= 31)
            {
                ileri.interactable = true;
            }
        }
    }

    public IEnumerator topla()
    {
        intMGS eski_para = prefsMGS.GetInt("oyuncu_parasi");
        oyun_sonu_objeleri();
        kacinci_oynanis();

        if (cok_oynamis)
        {
            uyari_penceresi.SetActive(true);
            // On repeated play the three rewards are divided by four before the crash cost is
            // taken off. For example, time 1200, first play 0 and speed 400 give 1600 / 4 − 300 =
            // 100. The 1000 first-play bonus is not set on this path.
            toplam_para = (kalan_sure_parasi + ilk_oynama_parasi + yuksek_hiz_parasi) / 4 - carpma_miktari_parasi;
            kazanimlar.basari("ACHIEVEMENT_ID_REPEAT_PLAYER");
        }
        else
        {
            // The 1000 first-play bonus is paid only when this level is above the level stored
            // under "ilkdefa", which is then raised to it.
            if (seviye_sayisi > prefsMGS.GetInt("ilkdefa"))
            {
                ilk_oynama_parasi = 1000;
                prefsMGS.SetInt("ilkdefa", seviye_sayisi);
            }
            toplam_para = kalan_sure_parasi + ilk_oynama_parasi + yuksek_hiz_parasi - carpma_miktari_parasi;
        }

        yildiz_kontrol();
        // Money is saved with the final total before the count-up coroutines start overwriting
        // toplam_para with intermediate values.
        prefsMGS.SetInt("oyuncu_parasi", eski_para + toplam_para);
        yield return new WaitForSeconds(0.5f);

        StartCoroutine("sonuc_yazdirma");

        // Each coroutine is started by name with one argument and counts its field up from 0 to
        // that value, while sonuc_yazdirma shows the changing fields.
        StartCoroutine("sayi_esitle_toplam", toplam_para);
        StartCoroutine("sayi_esitle_sure", kalan_sure_parasi);
        StartCoroutine("sayi_esitle_carpma", carpma_miktari_parasi);
        StartCoroutine("sayi_esitle_hiz", yuksek_hiz_parasi);
        StartCoroutine("sayi_esitle_ilk", ilk_oynama_parasi);

        // A negative saved balance after adding this result loads the "Kaybettin" scene.
        if (prefsMGS.GetInt("oyuncu_parasi") < 0)
        {
            Application.LoadLevel("Kaybettin");
        }
    }

    IEnumerator sayi_esitle_toplam(intMGS hedef)
    {
        int baslangic = 0;
        float zamanlayici = 0;

        while (zamanlayici < hesaplama_suresi)
        {
            float islemSuresi = zamanlayici / hesaplama_suresi;
            // zamanlayici / 5 gives the fraction done, and the cast drops any fraction of the
            // lerped value. The loop can end just below the target, so the line after it sets the
            // exact value.
            toplam_para = (int)Mathf.Lerp(baslangic, hedef, islemSuresi);
            yield return null;
            zamanlayici += Time.deltaTime * 3;
        }

        toplam_para = hedef;

        // Runs once the total has finished counting. The first matching window opens: star
        // shortfall is checked first, then whether the saved "HS_" value for the current car is 30
        // or more. Each window also sets the "yildiz_yetersiz" animator flag.
        if (!araba_sarti)
        {
            if (yildiz_durumu == 0 && seviye_sayisi <= 20)
            {
                obj_yildiz_penceresi.SetActive(true);
                anime.SetBool("yildiz_yetersiz", true);
            }
            else if (yildiz_durumu <= 1 && seviye_sayisi >= 21 && seviye_sayisi <= 30)
            {
                obj_yildiz_penceresi.SetActive(true);
                anime.SetBool("yildiz_yetersiz", true);
            }
            else if (yildiz_durumu <= 2 && seviye_sayisi >= 31)
            {
                obj_yildiz_penceresi.SetActive(true);
                anime.SetBool("yildiz_yetersiz", true);
            }
            else if (prefsMGS.GetInt("HS_" + carcontroller_script.arabaAdi) >= 30)
            {
                obj_hasar_penceresi.SetActive(true);
                anime.SetBool("yildiz_yetersiz", true);
            }
        }
        else
        {
            obj_aracistek_penceresi.SetActive(true);
            anime.SetBool("yildiz_yetersiz", true);
        }
    }

    IEnumerator sayi_esitle_sure(intMGS hedef)
    {
        int baslangic = 0;
        float zamanlayici = 0;

        while (zamanlayici < hesaplama_suresi)
        {
            float islemSuresi = zamanlayici / hesaplama_suresi;
            kalan_sure_parasi = (int)Mathf.Lerp(baslangic, hedef, islemSuresi);
            yield return null;
            zamanlayici += Time.deltaTime * 3;
        }

        kalan_sure_parasi = hedef;
    }

    IEnumerator sayi_esitle_carpma(intMGS hedef)
    {
        int baslangic = 0;
        float zamanlayici = 0;

        while (zamanlayici < hesaplama_suresi)
        {
            float islemSuresi = zamanlayici / hesaplama_suresi;
            carpma_miktari_parasi = (int)Mathf.Lerp(baslangic, hedef, islemSuresi);
            yield return null;
            zamanlayici += Time.deltaTime * 3;
        }

        carpma_miktari_parasi = hedef;
    }

    IEnumerator sayi_esitle_hiz(intMGS hedef)
    {
        int baslangic = 0;
        float zamanlayici = 0;

        while (zamanlayici < hesaplama_suresi)
        {
            float islemSuresi = zamanlayici / hesaplama_suresi;
            yuksek_hiz_parasi = (int)Mathf.Lerp(baslangic, hedef, islemSuresi);
            yield return null;
            zamanlayici += Time.deltaTime * 3;
        }

        yuksek_hiz_parasi = hedef;
    }

    IEnumerator sayi_esitle_ilk(intMGS hedef)
    {
        int baslangic = 0;
        float zamanlayici = 0;

        while (zamanlayici < hesaplama_suresi)
        {
            float islemSuresi = zamanlayici / hesaplama_suresi;
            ilk_oynama_parasi = (int)Mathf.Lerp(baslangic, hedef, islemSuresi);
            yield return null;
            zamanlayici += Time.deltaTime * 3;
        }

        ilk_oynama_parasi = hedef;
    }

    IEnumerator yildizi_doldur(int yildiz)
    {
        float zamanlayici = 0;

        while (zamanlayici < hesaplama_suresi)
        {
            float islemSuresi = zamanlayici / hesaplama_suresi;
            yildizlar[yildiz].fillAmount = Mathf.Lerp(0, 1, islemSuresi);
            yield return null;
            zamanlayici += Time.deltaTime * 3;
        }

        yildizlar[yildiz].fillAmount = 1;
    }

    /// <summary>
    /// Takes the parameter name so a UI event can clear any animator flag, such as
    /// "yildiz_yetersiz".
    /// </summary>
    public void animBoolFalse(string boolAdi)
    {
        anime.SetBool(boolAdi, false);
    }
}
