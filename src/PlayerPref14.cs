/*
 * Sets the saved Lock15 flag to 1 when a Player-tagged collider enters.
 */
using UnityEngine;

public class PlayerPref14 : MonoBehaviour {
    void OnTriggerEnter(Collider col){
        if(col.gameObject.tag=="Player"){ PlayerPrefs.SetInt("Lock15",1); }
    }
}
