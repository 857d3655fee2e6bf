/*
 * Grants 5 credits under the "PUR" preference when the two-star button is pressed, showing an
 * AdMob interstitial first if one is ready, then starts a three-minute cooldown. The press time is
 * saved as text under "H". Update calls TimeCheck every frame: it parses that time back, shows a
 * countdown while less than three minutes have passed, and afterwards re-enables spin and sets
 * "CLICK2" to 1.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.OurUtils;

public class Credit : MonoBehaviour {

    public AudioClip Click;
    bool showstartapp;
    public GameObject spin;
    public GameObject Timer;
    public Text RTime;
    void Start() {
        admob.Admob.Instance().loadInterstitial();
    }
    public void TwoStarButton() {
        AudioSource.PlayClipAtPoint(Click, transform.position);
        if (admob.Admob.Instance().isInterstitialReady()) {
            admob.Admob.Instance().showInterstitial();
            admob.Admob.Instance().loadInterstitial();
        }
        else if (showstartapp) {
            StartApp.StartAppWrapper.showAd();
            StartApp.StartAppWrapper.loadAd();
            showstartapp = false;
        }
        // Credit is added whether or not an ad was shown.
        PlayerPrefs.SetInt("PUR", PlayerPrefs.GetInt("PUR") + 5);
        AudioSource.PlayClipAtPoint(Click, transform.position);
        PlayerPrefs.SetInt("CLICK2", 0);
        DateTime stime = System.DateTime.Now;
        // Both this conversion and Convert.ToDateTime in TimeCheck use the current culture's date
        // format, so they must agree.
        string Rstime = Convert.ToString(stime);
        PlayerPrefs.SetString("H", Rstime);
        Timer.SetActive(true);
        spin.SetActive(false);
    }
    void Update() {
        TimeCheck();
    }
    public void TimeCheck() {
        if (PlayerPrefs.HasKey("H")) {
            string Rstime = PlayerPrefs.GetString("H");
            DateTime RintTime = Convert.ToDateTime(Rstime);
            DateTime curtime = System.DateTime.Now;
            TimeSpan difference = curtime.Subtract(RintTime);
            if (difference.TotalMinutes >= 3) {
                spin.SetActive(true);
                PlayerPrefs.SetInt("CLICK2", 1);
                RTime.text = "Free";
            }
            else {
                spin.SetActive(false);
                Timer.SetActive(true);
                // Example: 70 seconds elapsed gives Minutes 1 and Seconds 10, so the label reads
                // 1:49.
                RTime.text = (2 - difference.Minutes).ToString() + ":" + (59 - difference.Seconds).ToString();
            }
        }
    }
}
