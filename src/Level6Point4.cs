/*
 * Manages one mid-level checkpoint. When the Player collider enters this trigger, the bike is
 * frozen and a rewarded-ad panel appears. Continue starts an ad through ViewVideoAd and
 * immediately respawns the bike at a hard-coded position. Cancel shows a banner, no more than one
 * interstitial per instance, and the game-over panel. ViewVideoAd tries Admob, then Heyzap, then
 * Unity Ads, and the Unity Ads callback turns a failed show into game over. Sound and death state
 * are static flags on ButtonsCode and BikeButtons, shared across scripts.
 */
using Admob = admob.Admob;
using UnityEngine;
using UnityEngine.Advertisements;

public class Level6Point4 : MonoBehaviour
{
    /// <summary>
    /// Set to true once the Heyzap listener shows an ad. It stays true for this instance, so that
    /// listener shows at most one ad.
    /// </summary>
    private bool heyzaponce;
	public GameObject GameOverPannel;
    public GameObject Bike;
    public Transform Bike1;
    public GameObject BikeCamera;
    public GameObject RewardedAddPannel;
    public GameObject SkipTimer;
    /// <summary>
    /// True only until Cancel's first interstitial. After that, Cancel shows just the banner and
    /// swaps the panels.
    /// </summary>
    bool OnlyOnce;
    void Start()
    {
        OnlyOnce = true;
        Admob.Instance().loadRewardedVideo("YOUR_ADMOB_REWARDED_UNIT_ID");
        // The Admob singleton holds this handler, so it must be removed in OnDestroy or the
        // singleton would keep calling a destroyed component.
        Admob.Instance().rewardedVideoEventHandler += onRewardedEvent;
    }
    void OnDestroy()
    {
        Admob.Instance().rewardedVideoEventHandler -= onRewardedEvent;
    }
    void onRewardedEvent(string eventName, string msg)
    {
        if (eventName == admob.AdmobEvent.onRewarded)
        {
        }
    }
    void OnTriggerEnter(Collider col)
    {
        // Only the Player-tagged collider triggers the checkpoint. Its controller and camera are
        // switched off until Continue or Cancel runs.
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
        // The ad is only started here. The respawn that follows runs at once and does not depend
        // on the ad's outcome.
        ViewVideoAd();
        Bike1.transform.position = new Vector3(129.7148f, 503.5203f, -1727.47f);
        Bike1.localEulerAngles = new Vector3(0, 180, 0);
        ButtonsCode.BikeCameraSoundOff = false;
        ButtonsCode.BikeCameraSoundOn = true;
        SkipTimer.GetComponent<SkipTimer>().Seconds = 8;
        BikeButtons.BikeDeath = false;
        RewardedAddPannel.SetActive(false);
        Bike.GetComponent<RCCCarControllerV2> ().enabled = true;
        BikeCamera.SetActive(true);
    }
    public void Cancel()
    {
        Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0, "defaultBanner");
        if (OnlyOnce == true) { 
            if (Heyzap.HZInterstitialAd.IsAvailable())
            {
                Heyzap.HZInterstitialAd.Show();
                Heyzap.HZInterstitialAd.Fetch();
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
        // Priority is Admob rewarded video, then Heyzap, then Unity Ads. The final Heyzap fetch
        // runs no matter which branch was taken.
        if (Admob.Instance().isRewardedVideoReady())
        {
            Admob.Instance().showRewardedVideo();       
            Admob.Instance().loadRewardedVideo("YOUR_ADMOB_REWARDED_UNIT_ID");
        }
        else if (Heyzap.HZIncentivizedAd.isAvailable())
        {
            Heyzap.HZIncentivizedAd.AdDisplayListener listener = delegate (string state, string tag) {

                if (state.Equals("available") && heyzaponce == false)
                {
                    Heyzap.HZIncentivizedAd.show();
                    heyzaponce = true;
                }

                if (state.Equals("fetch_failed"))
                {
                }
                if (state.Equals("incentivized_result_complete"))
                {
                }
            };
            Heyzap.HZIncentivizedAd.setDisplayListener(listener);

        }
        else
        {
            ShowAD();
        }
        Heyzap.HZIncentivizedAd.fetch();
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
            case ShowResult.Failed:
                // A failed Unity Ads show is the only way here. It cancels Continue's respawn by
                // hiding the bike and camera and showing game over.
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
