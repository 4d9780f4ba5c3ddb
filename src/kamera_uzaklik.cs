/*
 * Binds a slider on this object to the saved camera distance 'kamera_uzaklik'. The slider holds
 * ten times the stored value, so a stored 1.2 shows as 12. Start first writes 1 when the key is
 * missing. yukseklik_guncelle divides the slider value by 10, shows the result in rakam_uzaklik
 * and saves it.
 */
using UnityEngine;
using UnityEngine.UI;

public class kamera_uzaklik : MonoBehaviour
{
    [HideInInspector]
    public float uzaklik_seviyesi;
    public Text rakam_uzaklik;
    // Use this for initialization
    void Start()
    {
        if (PlayerPrefs.HasKey("kamera_uzaklik"))
        {
            gameObject.GetComponent<Slider>().value = PlayerPrefs.GetFloat("kamera_uzaklik") * 10;
        }
        else
        {
            PlayerPrefs.SetFloat("kamera_uzaklik", 1);
            gameObject.GetComponent<Slider>().value = PlayerPrefs.GetFloat("kamera_uzaklik") * 10;
        }

        uzaklik_seviyesi = gameObject.GetComponent<Slider>().value / 10;
        rakam_uzaklik.text = "" + uzaklik_seviyesi;
    }
    public void yukseklik_guncelle()
    {
        uzaklik_seviyesi = gameObject.GetComponent<Slider>().value / 10;
        rakam_uzaklik.text = "" + uzaklik_seviyesi;
        PlayerPrefs.SetFloat("kamera_uzaklik", uzaklik_seviyesi);
    }
}
