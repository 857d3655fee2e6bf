/*
 * Sets the saved Lock11 flag to 1 when a Player-tagged collider enters.
 */
using UnityEngine;

public class PlayerPref10 : MonoBehaviour {
    void OnTriggerEnter(Collider col){
        if(col.gameObject.tag=="Player"){ PlayerPrefs.SetInt("Lock11",1); }
    }
}
