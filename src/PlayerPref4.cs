/*
 * Sets the saved Lock5 flag to 1 when a Player-tagged collider enters.
 */
using UnityEngine;

public class PlayerPref4 : MonoBehaviour {
    void OnTriggerEnter(Collider col){
        if(col.gameObject.tag=="Player"){ PlayerPrefs.SetInt("Lock5",1); }
    }
}
