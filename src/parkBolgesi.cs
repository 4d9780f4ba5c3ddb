/*
 * Turns angle checking on while a layer-8 object is inside this trigger, and on exit turns it off
 * and withdraws any granted angle share.
 */
using UnityEngine;

public class parkBolgesi : MonoBehaviour {

    public parkAngleKontrol parkAKscript;

    void OnTriggerEnter(Collider temas)
    {
        if(temas.gameObject.layer == 8)
        {
            parkAKscript.kontrol = true;
        }
    }

    void OnTriggerExit(Collider temas)
    {
        if (temas.gameObject.layer == 8)
        {
            parkAKscript.kontrol = false;
            parkAKscript.alan_disi();
        }
    }
}
