/*
 * Sets the saved Lock4 flag to 1 when a Player-tagged collider enters.
 */
using UnityEngine;

public class PlayerPref3 : MonoBehaviour {
    void OnTriggerEnter(Collider col){
        if(col.gameObject.tag=="Player"){ PlayerPrefs.SetInt("Lock4",1); }
    }
}
