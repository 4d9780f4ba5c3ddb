/*
 * Keeps the parking percentage, shows it as text and drives the ring, timer and glow visuals from
 * it. Other scripts call parkYuzdeArttir with +20 or -20. Reaching exactly 100 starts a two-second
 * countdown with sound and a draining timer image. If the value is still 100 after the countdown,
 * parking is finished: the zone and timer visuals are hidden, angle checking is turned off and
 * sure_yonetimi_script.sonuc_kontrol is called.
 */
using UnityEngine.UI;
using UnityEngine;
using System.Collections;

/// <summary>
/// The two components require each other, so Unity adds parkAngleKontrol to the same GameObject.
/// </summary>
[RequireComponent(typeof(parkAngleKontrol))]
public class parkYoneticisi : MonoBehaviour {

    public oyuniciMenu oyunici_menu;
    public sureYonetimi sure_yonetimi_script;
    public parkAngleKontrol parkAKscript;

    [HideInInspector]
    public intMGS park_yuzdesi;

    public Animator anim;
    public Text text_park_yuzdesi;
    public GameObject obj_cember_ic, obj_cember_dis, obj_sure_dis, obj_parkalani, obj_glow, obj_glowtamam;
    public Image img_sure_ic;
    public AudioClip zamansesi, bitis_sesi;

    AudioSource source;

    // Use this for initialization
    void Start () {
        source = GetComponent<AudioSource>();
    }
	
    /// <summary>
    /// Only the exact values 0, 20, 40, 60, 80 and 100 change the visuals; any other sum updates
    /// the text alone.
    /// </summary>
    public void parkYuzdeArttir(intMGS miktar)
    {
        park_yuzdesi += miktar;
        text_park_yuzdesi.text = "%" + park_yuzdesi;
        animasyon_kontrol();
        
        // Started by name so that StopCoroutine("kontrol_et") in case 80 can cancel it.
        if (park_yuzdesi == 100)
        {
            StartCoroutine("kontrol_et");
        }
    }

    void animasyon_kontrol()
    {
        switch (park_yuzdesi)
        {
            case 0:
                anim.SetBool("parketme_cember", false);
                anim.SetFloat("cember_hizi", 0.5f);
                obj_cember_ic.SetActive(false);
                obj_cember_dis.SetActive(false);
                text_park_yuzdesi.gameObject.SetActive(false);
                obj_glow.SetActive(true);
                obj_glowtamam.SetActive(false);
                break;
            case 20:
                obj_cember_ic.SetActive(true);
                obj_cember_dis.SetActive(true);
                anim.SetBool("parketme_cember", true);
                anim.SetFloat("cember_hizi", 0.5f);
                text_park_yuzdesi.gameObject.SetActive(true);
                obj_glow.SetActive(true);
                obj_glowtamam.SetActive(false);
                break;
            case 40:
                anim.SetFloat("cember_hizi", 1f);
                obj_glow.SetActive(true);
                obj_glowtamam.SetActive(false);
                break;
            case 60:
                anim.SetFloat("cember_hizi", 1.5f);
                obj_glow.SetActive(true);
                obj_glowtamam.SetActive(false);
                break;
            case 80:
                // Reached from 100 when a share is withdrawn. It cancels the countdown and the
                // timer drain, silences the countdown sound and brings back the ring visuals.
                StopCoroutine("kontrol_et");
                StopCoroutine("park_fill");
                GetComponent<AudioSource>().Stop();
                anim.SetBool("parketme_cember", true);
                anim.SetBool("parketme_sure", false);
                anim.SetFloat("cember_hizi", 2f);
                obj_cember_ic.SetActive(true);
                obj_cember_dis.SetActive(true);
                obj_sure_dis.SetActive(false);
                img_sure_ic.gameObject.SetActive(false);
                obj_glow.SetActive(true);
                obj_glowtamam.SetActive(false);
                break;
            case 100:
                anim.SetBool("parketme_cember", false);
                anim.SetBool("parketme_sure", true);
                obj_sure_dis.SetActive(true);
                img_sure_ic.gameObject.SetActive(true);
                obj_cember_ic.SetActive(false);
                obj_cember_dis.SetActive(false);
                obj_glow.SetActive(false);
                obj_glowtamam.SetActive(true);
                break;
        }
    }

    IEnumerator kontrol_et()
    {
        source.clip = zamansesi;
        source.Play();
        StartCoroutine("park_fill");
        // The value is checked again after the wait, so parking completes only if it stayed at
        // 100.
        yield return new WaitForSeconds(2f);
        if (park_yuzdesi == 100)
        {
            anim.SetBool("parketme_sure", false);
            park_edildi();
        }
    }

    IEnumerator park_fill()
    {
        img_sure_ic.fillAmount = 1;
        // Drains the fill at 0.5 per second for 2 seconds, so it goes from 1 to about 0 in step
        // with the wait in kontrol_et.
        for (float zaman = 2f; zaman > 0; zaman -= Time.deltaTime)
        {
            img_sure_ic.fillAmount -= 0.5f * Time.deltaTime;
            yield return null;
        }
    }

    void park_edildi()
    {
        source.clip = bitis_sesi;
        source.Play();
        oyunici_menu.durdurulabilir = false;
        obj_parkalani.SetActive(false);
        obj_sure_dis.SetActive(false);
        img_sure_ic.gameObject.SetActive(false);
        text_park_yuzdesi.gameObject.SetActive(false);
        // Clearing kontrol stops parkAngleKontrol from changing the percentage in LateUpdate after
        // completion.
        parkAKscript.kontrol = false;
        sure_yonetimi_script.sonuc_kontrol();
    }
}
