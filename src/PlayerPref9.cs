/*
 * Sets the saved Lock10 flag to 1 when a Player-tagged collider enters.
 */
using UnityEngine;

public class PlayerPref9 : MonoBehaviour {
    void OnTriggerEnter(Collider col){
        if(col.gameObject.tag=="Player"){ PlayerPrefs.SetInt("Lock10",1); }
    }
}
