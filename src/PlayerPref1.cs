/*
 * Sets the saved Lock2 flag to 1 when a Player-tagged collider enters.
 */
using UnityEngine;

public class PlayerPref1 : MonoBehaviour {
    void OnTriggerEnter(Collider col){
        if(col.gameObject.tag=="Player"){ PlayerPrefs.SetInt("Lock2",1); }
    }
}
