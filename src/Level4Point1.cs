/*
 * A trigger checkpoint that offers a continue: when the collider tagged "Player" enters, it
 * disables the bike's RCCCarControllerV2, hides the bike camera and shows the rewarded-ad panel.
 * Continue asks for a rewarded video, then at once puts the bike back at a fixed point facing 180
 * degrees, resets the skip timer to 8 and restores control. Cancel shows a banner, tries an
 * interstitial on its first call only, and opens the game-over panel. ViewVideoAd tries AdMob,
 * then Heyzap, then Unity Ads, and only a failed Unity Ads show ends the game from here.
 * Camera-sound and death state live in static fields on ButtonsCode and BikeButtons, so they are
 * shared beyond this component.
 */
using System;
using admob;
using Heyzap;
using UnityEngine;
using UnityEngine.Advertisements;


public class Level4Point1 : MonoBehaviour
{
    /// <summary>
    /// Set by the Heyzap listener after it shows an ad, so later "available" callbacks on this
    /// component show nothing; nothing here resets it.
    /// </summary>
    private bool heyzaponce;

    public GameObject GameOverPannel;
    public GameObject Bike;
    public Transform Bike1;
    public GameObject BikeCamera;

    public GameObject RewardedAddPannel;
    public GameObject SkipTimer;

    /// <summary>
    /// True from Start until Cancel's first interstitial attempt, so only the first Cancel on this
    /// component tries a full-screen ad.
    /// </summary>
    private bool OnlyOnce;

    // Start is called before the first frame update
    void Start()
    {
        OnlyOnce = true;
        // Preloading here lets isRewardedVideoReady in ViewVideoAd be true by the time the player
        // reaches the trigger.
        Admob.Instance().loadRewardedVideo("YOUR_ADMOB_REWARDED_VIDEO_ID");
        Admob.Instance().rewardedVideoEventHandler += onRewardedEvent;
    }

    void OnDestroy()
    {
        // Removes the subscription made in Start, so the shared Admob instance stops calling into
        // this component once it is destroyed.
        Admob.Instance().rewardedVideoEventHandler -= onRewardedEvent;
    }

    void onRewardedEvent(string eventName, string msg)
    {
        if (eventName == AdmobEvent.onRewarded)
        {
        }
    }

    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            ButtonsCode.BikeCameraSoundOff = true;
            Bike.GetComponent<RCCCarControllerV2>().enabled = false;
            BikeCamera.SetActive(false);
            RewardedAddPannel.SetActive(true);
        }
    }

    public void Continue()
    {
        ViewVideoAd();
        // The respawn runs as soon as ViewVideoAd returns; it does not wait for any ad to finish
        // or report a result.
        Bike1.transform.position = new Vector3(129.5903f, 495.3152f, -1328.569f);
        Bike1.localEulerAngles = new Vector3(0, 180f, 0);
        ButtonsCode.BikeCameraSoundOff = false;
        ButtonsCode.BikeCameraSoundOn = true;
        SkipTimer.GetComponent<SkipTimer>().Seconds = 8;
        BikeButtons.BikeDeath = false;
        RewardedAddPannel.SetActive(false);
        Bike.GetComponent<RCCCarControllerV2>().enabled = true;
        BikeCamera.SetActive(true);
    }

    public void Cancel()
    {
        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_LEFT, 0, "defaultBanner");

        if (OnlyOnce)
        {
            if (HZInterstitialAd.IsAvailable())
            {
                HZInterstitialAd.Show();
                HZInterstitialAd.Fetch();
                OnlyOnce = false;
            }
            else
            {
                StartApp.StartAppWrapper.showAd();
                StartApp.StartAppWrapper.loadAd();
                OnlyOnce = false;
            }
        }

        RewardedAddPannel.SetActive(false);
        GameOverPannel.SetActive(true);
    }

    public void ViewVideoAd()
    {
        if (Admob.Instance().isRewardedVideoReady())
        {
            Admob.Instance().showRewardedVideo();
            // Requests the next AdMob video right after showing one, so a later call can find one
            // ready.
            Admob.Instance().loadRewardedVideo("YOUR_ADMOB_REWARDED_VIDEO_ID");
        }

        else if (HZIncentivizedAd.isAvailable())
        {
            HZIncentivizedAd.AdDisplayListener listener = delegate (string state, string tag)
            {
                if (state.Equals("available") && !heyzaponce)
                {
                    HZIncentivizedAd.show();
                    heyzaponce = true;
                }

                if (state.Equals("fetch_failed"))
                {
                }

                if (state.Equals("incentivized_result_complete"))
                {
                }
            };

            HZIncentivizedAd.setDisplayListener(listener);
        }

        else
        {
            ShowAD();
        }

        // Runs on every branch; in the Heyzap branch this fetch is what leads to the "available"
        // state the listener waits for before it shows.
        HZIncentivizedAd.fetch();
    }

    public void ShowAD(string zone = "rewardedVideoZone")
    {
        ShowOptions options = new ShowOptions();
        options.resultCallback = AdCallbackhanler;
        Advertisement.Show(zone, options);
    }

    private void AdCallbackhanler(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                if (PlayerPrefs.GetInt("reward") == 1)
                {
                }
                break;
            case ShowResult.Skipped:
                Debug.Log("Ad Skipped");
                break;
            // Unlike Cancel, a failed Unity Ads show deactivates the whole bike object and sets
            // the sound flags to off.
            case ShowResult.Failed:
                // game over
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
