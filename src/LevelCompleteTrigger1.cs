/*
 * Ends a level when the Player collider enters this trigger. It hides the driving HUD, switches to
 * the end camera and shows the well-done object. Then, on timers, it freezes the bike and later
 * shows an ad and either the rate-us or level-complete panel. Start preloads an Admob interstitial
 * so t1 can show one.
 */
using Admob = admob.Admob;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class LevelCompleteTrigger1 : MonoBehaviour
{
    public GameObject FireAnim;
    public GameObject Bike;
    public GameObject Weldone;
    public GameObject BikeCamera;
    public GameObject EndCamera;
    public GameObject LevelComplete;
    public GameObject RateUs;
    public GameObject Gas;
    public GameObject Brake;
    public GameObject FrontWheeling;
    public GameObject BackWheeling;
    public GameObject Time;
    public GameObject FScore;
    public GameObject Pause;
    public GameObject GScore;
	bool LcAds;
    void Start()
    {
        Admob.Instance().loadInterstitial();
        LcAds = true;
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            GameTime.timestop = false;
            FireAnim.SetActive(true);
            Bike.GetComponent<RCCCarControllerV2>().enabled = false;
            BikeCamera.SetActive(false);
            EndCamera.SetActive(true);
            Weldone.SetActive(true);
            Gas.SetActive(false);
            Brake.SetActive(false);
            Gas.GetComponent<Image>().enabled = false;
            Brake.GetComponent<Image>().enabled = false;
            FrontWheeling.SetActive(false);
            BackWheeling.SetActive(false);
            Time.SetActive(false);
            FScore.SetActive(false);
            Pause.SetActive(false);
            GScore.SetActive(false);
            // t2 runs with no delay and makes the bike's rigidbody kinematic. t1 follows 8 seconds
            // later.
            Invoke("t1", 8f);
            Invoke("t2", 0f);
        }
    }
    void t2()
    {
        // A kinematic rigidbody is no longer moved by physics, so the bike stops where it is.
        Bike.GetComponent<Rigidbody>().isKinematic = true;
    }
    void t1()
    {
        Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0, "defaultBanner");
		// Tries Admob, Unity Ads, Heyzap and AppLovin in that order, and uses StartApp when none
		// is ready. Admob, Heyzap, AppLovin and StartApp each load their next ad after showing.
		if (Admob.Instance().isInterstitialReady()) {
			Admob.Instance().showInterstitial();
			Admob.Instance().loadInterstitial();
		} else if (Advertisement.IsReady()) {
			Advertisement.Show();
			LcAds = false;
        }
        else if (Heyzap.HZInterstitialAd.IsAvailable())
        {
            Heyzap.HZInterstitialAd.Show();
            Heyzap.HZInterstitialAd.Fetch();
            LcAds = false;
        }
        else if (AppLovin.HasPreloadedInterstitial())
        {
            AppLovin.ShowInterstitial();
            AppLovin.PreloadInterstitial();
            LcAds = false;
        }
        else
        {
            StartApp.StartAppWrapper.showAd();
            StartApp.StartAppWrapper.loadAd();
            LcAds = false;
        }
            Weldone.SetActive(false);
		// PlayerPrefs.GetInt returns 0 for a missing key, so until RS is stored as 1 the rate-us
		// panel appears. With RS equal to 1, the end camera is turned off and level complete is
		// shown.
		if (PlayerPrefs.GetInt ("RS") != 1) {
			RateUs.SetActive (true);
		} else {
			
			EndCamera.SetActive (false);
			LevelComplete.SetActive (true);
		}
    }
}
