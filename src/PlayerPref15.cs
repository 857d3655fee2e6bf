/*
 * Sets the saved Lock16 flag to 1 when a Player-tagged collider enters.
 */
using UnityEngine;

public class PlayerPref15 : MonoBehaviour {
    void OnTriggerEnter(Collider col){
        if(col.gameObject.tag=="Player"){ PlayerPrefs.SetInt("Lock16",1); }
    }
}
