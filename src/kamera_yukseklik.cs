/*
 * Binds a slider on this object to the saved camera height 'kamera_yukseklik'. The slider holds
 * ten times the stored value, and a missing key is first written as 1, giving a slider value of
 * 10. yukseklik_guncelle saves the slider value divided by 10 and shows it in rakam_yukseklik.
 */
using UnityEngine;
using UnityEngine.UI;

public class kamera_yukseklik : MonoBehaviour
{
    [HideInInspector]
    public float yukseklik_seviyesi;
    public Text rakam_yukseklik;
    // Use this for initialization
    void Start()
    {
        if (PlayerPrefs.HasKey("kamera_yukseklik"))
        {
            gameObject.GetComponent<Slider>().value = PlayerPrefs.GetFloat("kamera_yukseklik") * 10;
        }
        else
        {
            PlayerPrefs.SetFloat("kamera_yukseklik", 1);
            gameObject.GetComponent<Slider>().value = PlayerPrefs.GetFloat("kamera_yukseklik") * 10;
        }

        yukseklik_seviyesi = gameObject.GetComponent<Slider>().value / 10;
        rakam_yukseklik.text = "" + yukseklik_seviyesi;
    }
    public void yukseklik_guncelle()
    {
        yukseklik_seviyesi = gameObject.GetComponent<Slider>().value / 10;
        rakam_yukseklik.text = "" + yukseklik_seviyesi;
        PlayerPrefs.SetFloat("kamera_yukseklik", yukseklik_seviyesi);
    }
}
