/*
 * Sets the saved Lock19 flag to 1 when a Player-tagged collider enters.
 */
using UnityEngine;

public class PlayerPref18 : MonoBehaviour {
    void OnTriggerEnter(Collider col){
        if(col.gameObject.tag=="Player"){ PlayerPrefs.SetInt("Lock19",1); }
    }
}
