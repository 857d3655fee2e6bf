/*
 * Two button handlers save a music on or off choice as opposite BMON and BMOFF values, and each
 * frame Update copies that choice into the S flag and into which of MusicOn and MusicOff is shown;
 * Cross hides the settings panel.
 */
using UnityEngine;

public class SettingCode : MonoBehaviour {
    public GameObject MusicOn;
    public GameObject MusicOff;
    public GameObject SettingPannel;
    public void MButtonOn(){ PlayerPrefs.SetInt("BMOFF",0); PlayerPrefs.SetInt("BMON",1); }
    public void MButtonOff(){ PlayerPrefs.SetInt("BMOFF",1); PlayerPrefs.SetInt("BMON",0); }
    public void Cross(){ SettingPannel.SetActive(false); }
    void Update () {
        // If neither key is 1, as before any button press, this frame changes nothing.
        if(PlayerPrefs.GetInt("BMON")==1){ PlayerPrefs.SetInt("S",1); MusicOn.SetActive(false); MusicOff.SetActive(true); }
        if(PlayerPrefs.GetInt("BMOFF")==1){ PlayerPrefs.SetInt("S",0); MusicOn.SetActive(true); MusicOff.SetActive(false); }
    }
}
