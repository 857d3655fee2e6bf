/*
 * Sets the saved Lock12 flag to 1 when a Player-tagged collider enters.
 */
using UnityEngine;

public class PlayerPref11 : MonoBehaviour {
    void OnTriggerEnter(Collider col){
        if(col.gameObject.tag=="Player"){ PlayerPrefs.SetInt("Lock12",1); }
    }
}
