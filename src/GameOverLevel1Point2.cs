/*
 * Acts as a checkpoint trigger: when the "Player"-tagged object enters, it freezes the bike and
 * opens a rewarded-ad panel. Continue requests a rewarded video (AdMob, then Heyzap, then Unity
 * Ads). In the same call it respawns the bike at this checkpoint's fixed pose and restores
 * control, without waiting for the ad. Cancel shows a banner and, the first time only, an
 * interstitial from Heyzap or StartApp, then opens game over. A Unity Ads failure reported later
 * to AdCallbackhanler ends the run anyway.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.OurUtils;

public class GameOverLevel1Point2 : MonoBehaviour {
    public GameObject GameOverPannel,Bike;
    public Transform Bike1;
    public GameObject BikeCamera,RewardedAddPannel;
    public GameObject SkipTimer;
    /// <summary>
    /// OnlyOnce limits Cancel's interstitial to one per component lifetime, and heyzaponce limits
    /// the Heyzap listener to a single show.
    /// </summary>
    bool OnlyOnce,heyzaponce;
    void Start() {
        OnlyOnce = true;
        admob.Admob.Instance().loadRewardedVideo("YOUR_REWARDED_AD_UNIT_ID");
        // OnDestroy removes this handler so the AdMob instance stops calling into a destroyed
        // component.
        admob.Admob.Instance().rewardedVideoEventHandler += onRewardedEvent;
    }
    void OnDestroy() {
        admob.Admob.Instance().rewardedVideoEventHandler -= onRewardedEvent;
    }
    void onRewardedEvent(string eventName, string msg) {
        if (eventName == admob.AdmobEvent.onRewarded) {
        }
    }
    void OnTriggerEnter(Collider col) {
        if (col.gameObject.tag == "Player")
        {
            ButtonsCode.BikeCameraSoundOff = true;
            Bike.GetComponent<RCCCarControllerV2>().enabled = false;
            BikeCamera.SetActive(false);
            RewardedAddPannel.SetActive(true);
        }
    }
    public void Continue() {
        // The ad is only requested here; the respawn below happens whether it plays, is skipped or
        // fails.
        ViewVideoAd();
        // This position and the 180-degree yaw are this checkpoint's respawn pose; the Point3 and
        // Point4 classes use other coordinates.
        Bike1.transform.position = new Vector3(129.782f, 521.8441f, -1452.677f);
        Bike1.localEulerAngles = new Vector3(0f, 180f, 0f);
        ButtonsCode.BikeCameraSoundOff = false;
        ButtonsCode.BikeCameraSoundOn = true;
        SkipTimer.GetComponent<SkipTimer>().Seconds = 8;
        BikeButtons.BikeDeath = false;
        RewardedAddPannel.SetActive(false);
        Bike.GetComponent<RCCCarControllerV2>().enabled = true;
        BikeCamera.SetActive(true);
    }
    public void Cancel() {
        // The banner is requested on every Cancel; only the interstitial below is gated by
        // OnlyOnce.
        admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0, "defaultBanner");
        if (OnlyOnce == true) {
            // StartApp is the fallback when Heyzap has no interstitial ready; either branch clears
            // OnlyOnce.
            if (Heyzap.HZInterstitialAd.IsAvailable()) {
                
                    Heyzap.HZInterstitialAd.Show();
                    Heyzap.HZInterstitialAd.Fetch();
                
                OnlyOnce = false;
            }
            else {
                
                    StartApp.StartAppWrapper.showAd();
                    StartApp.StartAppWrapper.loadAd();
                
                OnlyOnce = false;
            }
            
        }
        RewardedAddPannel.SetActive(false);
        GameOverPannel.SetActive(true);
    }
    public void ViewVideoAd() {
        if (admob.Admob.Instance().isRewardedVideoReady()) {
            admob.Admob.Instance().showRewardedVideo();
            admob.Admob.Instance().loadRewardedVideo("YOUR_REWARDED_AD_UNIT_ID");
        }
        else if (Heyzap.HZIncentivizedAd.isAvailable()) {
            Heyzap.HZIncentivizedAd.AdDisplayListener listener = (state, tag) => {
                if (state.Equals("available")) {
                    // The listener may fire for several states, but heyzaponce allows only one
                    // show.
                    if (heyzaponce == false) {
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
        // Fetching on every call prepares a Heyzap ad for a later Continue.
        Heyzap.HZIncentivizedAd.fetch();
    }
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
                // On failure, game over is opened and the bike and camera are hidden, even though
                // Continue already respawned the bike.
                GameOverPannel.SetActive(true);
                Bike.SetActive(false);
                BikeCamera.SetActive(false);
                ButtonsCode.BikeCameraSoundOff = true;
                ButtonsCode.BikeCameraSoundOn = false;
                Debug.Log("Ad failed");
                break;
        }
    }
}
