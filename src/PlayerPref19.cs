/*
 * Sets the saved Lock20 flag to 1 when a Player-tagged collider enters.
 */
using UnityEngine;

public class PlayerPref19 : MonoBehaviour {
    void OnTriggerEnter(Collider col){
        if(col.gameObject.tag=="Player"){ PlayerPrefs.SetInt("Lock20",1); }
    }
}
