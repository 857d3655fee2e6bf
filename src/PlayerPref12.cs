/*
 * Sets the saved Lock13 flag to 1 when a Player-tagged collider enters.
 */
using UnityEngine;

public class PlayerPref12 : MonoBehaviour {
    void OnTriggerEnter(Collider col){
        if(col.gameObject.tag=="Player"){ PlayerPrefs.SetInt("Lock13",1); }
    }
}
