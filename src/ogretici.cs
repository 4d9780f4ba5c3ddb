/*
 * Shows the hint panel with a random hint when a collider on layer 8 enters it, then records level
 * 1 and the "gecti" flag and loads the "Kadikoy" scene. araca_bin shows ogretici_7 only while
 * ilkdefa is still false.
 */
using UnityEngine;

public class ogretici : MonoBehaviour
{
    public GameObject arkaplan;
    public GameObject text;
    public GameObject ipucu;
    public GameObject ogretici_7;
    public bool ilkdefa;
    public ipuclari ipucu_script;

    void Start()
    {
        prefsMGS.SetInt("mevcut_seviye", 0);
    }

    void OnTriggerEnter(Collider temas)
    {
        if (temas.gameObject.layer == 8)
        {
            arkaplan.SetActive(true);
            text.SetActive(true);
            ipucu.SetActive(true);
            ipucu_script.yaziBelirle();
            prefsMGS.SetInt("mevcut_seviye", 1);
            PlayerPrefs.SetInt("gecti", 1);
            UnityEngine.SceneManagement.SceneManager.LoadScene("Kadikoy");
        }
    }

    public void araca_bin()
    {
        if (!ilkdefa)
        {
            ogretici_7.SetActive(true);
        }

        ilkdefa = true;
    }
}
