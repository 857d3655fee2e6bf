/*
 * Sets the saved Lock17 flag to 1 when a Player-tagged collider enters.
 */
using UnityEngine;

public class PlayerPref16 : MonoBehaviour {
    void OnTriggerEnter(Collider col){
        if(col.gameObject.tag=="Player"){ PlayerPrefs.SetInt("Lock17",1); }
    }
}
