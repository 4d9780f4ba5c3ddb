/*
 * While kontrol is set, checks each frame whether the Player-tagged car's yaw lies in an accepted
 * range, and adds or removes a 20-point share of the parking percentage kept by parkYoneticisi.
 * i_dusurmeMiktari marks whether that share is granted (1) or not (2). This way it is added once
 * when the car's yaw enters the range, and removed once when the yaw leaves the range or, through
 * alan_disi, when the car leaves the zone.
 */
using UnityEngine;

[RequireComponent(typeof(parkYoneticisi))]
public class parkAngleKontrol : MonoBehaviour {

    public bool cift_tarafli_park;
    GameObject obj_araba;
    public parkYoneticisi parkYscript;
    public GameObject park_yonu;

    [HideInInspector]
    public bool kontrol;

    /// <summary>
    /// Accepted yaw ranges in degrees. The second pair is the first shifted by 180, so with
    /// cift_tarafli_park the car may face either way: a yaw of 36 or 216 both count.
    /// </summary>
    [HideInInspector]
    public int
        i_minY = 31, i_maxY = 41,
        i_minY2 = 211, i_maxY2 = 221;

    int i_dusurmeMiktari = 2;

    // Use this for initialization
    void Start()
    {
        obj_araba = GameObject.FindGameObjectWithTag("Player");

        if (!cift_tarafli_park)
        {
            park_yonu.SetActive(false);
        }
    }

    void LateUpdate()
    {
        if (kontrol == true)
        {
            if (cift_tarafli_park == true)
            {
                if ((obj_araba.transform.eulerAngles.y >= i_minY && obj_araba.transform.eulerAngles.y <= i_maxY) || (obj_araba.transform.eulerAngles.y >= i_minY2 && obj_araba.transform.eulerAngles.y <= i_maxY2))
                {
                    if (i_dusurmeMiktari == 2)
                    {
                        parkYscript.parkYuzdeArttir(20);
                        i_dusurmeMiktari = 1;
                    }
                }
                else
                {
                    if (i_dusurmeMiktari == 1)
                    {
                        parkYscript.parkYuzdeArttir(-20);
                        i_dusurmeMiktari = 2;
                    }
                }
            }
            else
            {
                if (obj_araba.transform.eulerAngles.y >= i_minY && obj_araba.transform.eulerAngles.y <= i_maxY)
                {
                    if (i_dusurmeMiktari == 2)
                    {
                        parkYscript.parkYuzdeArttir(20);
                        i_dusurmeMiktari = 1;
                    }
                }
                else
                {
                    if (i_dusurmeMiktari == 1)
                    {
                        parkYscript.parkYuzdeArttir(-20);
                        i_dusurmeMiktari = 2;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Called when the car leaves the zone, so a share granted inside it is not left counted in the
    /// percentage.
    /// </summary>
    public void alan_disi()
    {
        if (i_dusurmeMiktari == 1)
        {
            parkYscript.parkYuzdeArttir(-20);
            i_dusurmeMiktari = 2;
        }
    }
}
