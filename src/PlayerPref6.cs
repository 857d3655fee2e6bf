/*
 * Sets the saved Lock7 flag to 1 when a Player-tagged collider enters.
 */
using UnityEngine;

public class PlayerPref6 : MonoBehaviour {
    void OnTriggerEnter(Collider col){
        if(col.gameObject.tag=="Player"){ PlayerPrefs.SetInt("Lock7",1); }
    }
}
