/*
 * Sets the saved Lock3 flag to 1 when a Player-tagged collider enters.
 */
using UnityEngine;

public class PlayerPref2 : MonoBehaviour {
    void OnTriggerEnter(Collider col){
        if(col.gameObject.tag=="Player"){ PlayerPrefs.SetInt("Lock3",1); }
    }
}
