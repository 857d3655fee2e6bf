/*
 * Grants 10 credits under "PUR" from the five-star button by showing a rewarded video, trying
 * AdMob first, then Heyzap, then Unity Ads, and starts a five-minute cooldown. Start preloads the
 * AdMob video and subscribes onRewardedEvent, and OnDestroy removes that subscription. The press
 * time is saved under "HE". TimeCheck runs each frame from Update: it counts down while less than
 * five minutes have passed, and afterwards re-enables spin and sets "CLICKABLE5" to 1.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.OurUtils;

public class CreditVideoAdd : MonoBehaviour {

    public AudioClip Click;
    public GameObject spin;
    public GameObject Timer;
    public Text RTime;
    /// <summary>
    /// heyzaponce is never reset here, so the Heyzap listener can credit and show only once for the
    /// life of this component.
    /// </summary>
    bool heyzaponce, OnlyOnce2;
    void Start() {
        OnlyOnce2 = true;
        admob.Admob.Instance().loadRewardedVideo("YOUR_CREDIT_REWARDED_AD_UNIT_ID");
        admob.Admob.Instance().rewardedVideoEventHandler += onRewardedEvent;
    }
    void OnDestroy() {
        admob.Admob.Instance().rewardedVideoEventHandler -= onRewardedEvent;
    }
    void onRewardedEvent(string eventName, string msg) {
        if (eventName == admob.AdmobEvent.onRewarded) {
           
        }
    }
    /// <summary>
    /// ViewVideoAd runs before the press time is stamped, so the cooldown starts whether or not any
    /// ad was available.
    /// </summary>
    public void FiveStarButton() {
        AudioSource.PlayClipAtPoint(Click, transform.position);
        ViewVideoAd();
        AudioSource.PlayClipAtPoint(Click, transform.position);
        PlayerPrefs.SetInt("CLICKABLE5", 0);
        DateTime stime = System.DateTime.Now;
        string Rstime = Convert.ToString(stime);
        PlayerPrefs.SetString("HE", Rstime);
        Timer.SetActive(true);
        spin.SetActive(false);
    }
    public void ViewVideoAd() {
        if (admob.Admob.Instance().isRewardedVideoReady()) {
            // Credit is added as soon as an AdMob video is ready, before it plays; onRewardedEvent
            // adds nothing.
            PlayerPrefs.SetInt("PUR", PlayerPrefs.GetInt("PUR") + 10);
            admob.Admob.Instance().showRewardedVideo();
            admob.Admob.Instance().loadRewardedVideo("YOUR_CREDIT_REWARDED_AD_UNIT_ID");
        }
        else if (Heyzap.HZIncentivizedAd.isAvailable()) {
            // The listener acts only on the "available" state, and only the first time: it adds 10
            // credits and shows the incentivized ad.
            Heyzap.HZIncentivizedAd.AdDisplayListener listener = (state, tag) => {
                if (state.Equals("available")) {
                    if (heyzaponce == false) {
                        PlayerPrefs.SetInt("PUR", PlayerPrefs.GetInt("PUR") + 10);
                        Heyzap.HZIncentivizedAd.show();
                        heyzaponce = true;
                    }
                }
                if (state.Equals("fetch_failed")) {
                }
                if (state.Equals("incentivized_result_complete")) {
                }
            };
            Heyzap.HZIncentivizedAd.setDisplayListener(listener);
        }
        else {
            ShowAD();
        }
        // A Heyzap fetch is requested on every call, whichever branch ran, so that a later press
        // can use the Heyzap path.
        Heyzap.HZIncentivizedAd.fetch();
    }
    /// <summary>
    /// The Unity Ads result arrives in AdCallbackhanler, which only logs a skip or a failure and
    /// grants nothing.
    /// </summary>
    public void ShowAD(string zone = "rewardedVideoZone") {
        var options = new UnityEngine.Advertisements.ShowOptions { resultCallback = AdCallbackhanler };
        UnityEngine.Advertisements.Advertisement.Show(zone, options);
    }
    void AdCallbackhanler(UnityEngine.Advertisements.ShowResult result) {
        switch (result) {
            case UnityEngine.Advertisements.ShowResult.Finished:
                if (PlayerPrefs.GetInt("reward") == 1) {
                }
                break;
            case UnityEngine.Advertisements.ShowResult.Skipped:
                Debug.Log("Ad Skipped");
                break;
            case UnityEngine.Advertisements.ShowResult.Failed:
                Debug.Log("Ad failed");
                break;
        }
    }
    void Update() {
        TimeCheck();
    }
    public void TimeCheck() {
        if (PlayerPrefs.HasKey("HE")) {
            string Rstime = PlayerPrefs.GetString("HE");
            DateTime RintTime = Convert.ToDateTime(Rstime);
            DateTime curtime = System.DateTime.Now;
            TimeSpan difference = curtime.Subtract(RintTime);
            if (difference.TotalMinutes >= 5) {
                spin.SetActive(true);
                PlayerPrefs.SetInt("CLICKABLE5", 1);
                RTime.text = "Free";
            }
            else {
                spin.SetActive(false);
                Timer.SetActive(true);
                // Example: 70 seconds elapsed gives 4 - 1 and 59 - 10, so the label reads 3:49.
                RTime.text = (4 - difference.Minutes).ToString() + ":" + (59 - difference.Seconds).ToString();
            }
        }
    }
}
