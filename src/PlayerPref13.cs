/*
 * Sets the saved Lock14 flag to 1 when a Player-tagged collider enters.
 */
using UnityEngine;

public class PlayerPref13 : MonoBehaviour {
    void OnTriggerEnter(Collider col){
        if(col.gameObject.tag=="Player"){ PlayerPrefs.SetInt("Lock14",1); }
    }
}
