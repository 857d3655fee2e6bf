/*
 * Sets the saved Lock18 flag to 1 when a Player-tagged collider enters.
 */
using UnityEngine;

public class PlayerPref17 : MonoBehaviour {
    void OnTriggerEnter(Collider col){
        if(col.gameObject.tag=="Player"){ PlayerPrefs.SetInt("Lock18",1); }
    }
}
