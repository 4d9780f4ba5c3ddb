/*
 * Adds 20 to the parking percentage when a layer-8 object enters this trigger and takes the 20
 * back when it exits.
 */
using UnityEngine;

public class parkMesaji : MonoBehaviour {

    public parkYoneticisi parkYScript;

    void OnTriggerEnter(Collider temas)
    {
        if (temas.gameObject.layer == 8)
        {
            parkYScript.parkYuzdeArttir(20);
        }
    }

    void OnTriggerExit(Collider temas)
    {
        if (temas.gameObject.layer == 8)
        {
            parkYScript.parkYuzdeArttir(-20);
        }
    }
}
