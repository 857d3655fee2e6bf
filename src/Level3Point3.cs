/*
 * Offers a continue when the player reaches this trigger: the trigger freezes the bike and opens a
 * rewarded-ad panel. Continue requests a rewarded video from AdMob, then Heyzap, then Unity Ads,
 * whichever is first ready. In the same call it puts the bike back in play at a fixed point.
 * Cancel shows a banner, at most one interstitial, and the game-over panel.
 */
using Heyzap;
using StartApp;
using UnityEngine;
using UnityEngine.Advertisements;

public class Level3Point3 : MonoBehaviour
{
	/// <summary>
	/// Set by the Heyzap listener after its first show and never cleared, which limits that
	/// listener to one show per instance.
	/// </summary>
	private bool heyzaponce;
	public GameObject GameOverPannel;
	public GameObject Bike;
	public Transform Bike1;
	public GameObject BikeCamera;
	public GameObject RewardedAddPannel;
	public GameObject SkipTimer;
	/// <summary>
	/// True from Start until the first Cancel; both branches there clear it, so later cancels show
	/// only the banner.
	/// </summary>
	private bool OnlyOnce;

    private void Start()
    {
        OnlyOnce = true;
        admob.Admob.Instance().loadRewardedVideo("ca-app-pub-0000000000000000/0000000000");
        admob.Admob.Instance().rewardedVideoEventHandler += onRewardedEvent;
    }

    void OnDestroy()
    {
        admob.Admob.Instance().rewardedVideoEventHandler -= onRewardedEvent;
    }

    private void onRewardedEvent(string eventName, string msg)
    {
        if (eventName == admob.AdmobEvent.onRewarded)
        {
        }
    }

    private void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player")
		{
			ButtonsCode.BikeCameraSoundOff = true;
			// Disabling the controller and camera holds the bike still while the panel is up;
			// Continue re-enables both.
			Bike.GetComponent<RCCCarControllerV2>().enabled = false;
			BikeCamera.SetActive(false);
			RewardedAddPannel.SetActive(true);
		}
	}

	public void Continue()
    {
        // The ad request only starts here; the respawn below runs in the same call without waiting
        // for an ad result.
        ViewVideoAd();
        Bike1.transform.position = new Vector3(128.9708f, 484.4621f, -1958.408f);
        // Setting all three angles also clears any pitch or roll left from before the trigger.
        Bike1.localEulerAngles = new Vector3(0f, 180f, 0f);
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
        admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0, "defaultBanner");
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
                StartAppWrapper.showAd();
                StartAppWrapper.loadAd();
                OnlyOnce = false;
            }
        }
        RewardedAddPannel.SetActive(false);
		GameOverPannel.SetActive(true);
	}

    public void ViewVideoAd()
    {
        if (admob.Admob.Instance().isRewardedVideoReady())
        {
            admob.Admob.Instance().showRewardedVideo();
            admob.Admob.Instance().loadRewardedVideo("ca-app-pub-0000000000000000/0000000000");
        }
        else
        if (HZIncentivizedAd.isAvailable())
        {
            // This branch shows nothing directly: the listener calls show on an "available" state,
            // and heyzaponce blocks a second show.
            HZIncentivizedAd.AdDisplayListener ADListen = delegate (string state, string tag)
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
            HZIncentivizedAd.setDisplayListener(ADListen);
        }
        else
        {
            ShowAD();
        }

        // Runs after whichever branch was taken, so every call requests a Heyzap fetch.
        HZIncentivizedAd.fetch();
    }

    public void ShowAD(string zone = "rewardedVideoZone")
    {
        ShowOptions showOptions = new ShowOptions();
        showOptions.resultCallback = AdCallbackhanler;
        Advertisement.Show(zone, showOptions);
    }

    private void AdCallbackhanler(ShowResult result)
	{
		if (result == ShowResult.Finished)
		{
			if (PlayerPrefs.GetInt("reward") == 1)
			{

			}
		}
		else
		{
			if (result == ShowResult.Skipped)
			{
				Debug.Log("Ad Skipped");
			}
			else
			{
				// Failed deactivates the whole bike object, not just its controller, and opens the
				// game-over panel.
				if (result == ShowResult.Failed)
				{
					GameOverPannel.SetActive(true);
					Bike.SetActive(false);
					BikeCamera.SetActive(false);
					ButtonsCode.BikeCameraSoundOff = true;
					ButtonsCode.BikeCameraSoundOn = false;
					Debug.Log("Ad failed");
				}
			}
		}
	}
}
