/*
 * Sets the saved Lock9 flag to 1 when a Player-tagged collider enters.
 */
using UnityEngine;

public class PlayerPref8 : MonoBehaviour {
    void OnTriggerEnter(Collider col){
        if(col.gameObject.tag=="Player"){ PlayerPrefs.SetInt("Lock9",1); }
    }
}
