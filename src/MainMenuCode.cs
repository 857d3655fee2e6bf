/*
 * Drives the main menu. Start initialises every ad SDK the menu uses and preloads their ads. The
 * public methods are button handlers: each plays the click sound, then changes scene, opens a
 * store or policy page, or toggles a panel. Exit shows at most one interstitial per menu load and
 * opens the exit panel a second later. Update applies the mute flag and keeps the one-time
 * free-points button in step with the saved C flag.
 */
using UnityEngine;
using admob;
using UnityEngine.Advertisements;
using UnityEngine.SocialPlatforms;
using Heyzap;
using StartApp;

public class MainMenuCode : MonoBehaviour {
	public GameObject ExitPannel;
	public GameObject SettingPannel;
    public GameObject FreePoints;
	public AudioClip Click;
    public static bool Sound;
    /// <summary>
    /// Set true in Start and cleared after Exit shows an ad, so each menu load allows one exit
    /// interstitial.
    /// </summary>
    bool OnlyOnce;

    void Start()
    {
        // The interstitial must be loaded after init for later showings to find one ready.
        admob.Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
        admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_CENTER, 0, "defaultBanner");
        admob.Admob.Instance().loadInterstitial();
        OnlyOnce = true;
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");

        HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", 0);
        HZInterstitialAd.Fetch();

        StartAppWrapper.init();
        StartAppWrapper.loadAd();
        StartAppWrapper.showSplash();

        // START APPLOVIN
        AppLovin.SetSdkKey("YOUR_APPLOVIN_SDK_KEY");
        AppLovin.InitializeSdk();
        AppLovin.PreloadInterstitial();

    }

	public void Play(){
		AudioSource.PlayClipAtPoint(Click,transform.position);	
		// Saves Restart as 1 before the delayed move to the Garage scene.
		PlayerPrefs.SetInt("Restart", 1);	
		// Invoke uses scaled time, so the one-second delay before t1 runs stalls if Time.timeScale
		// is 0.
		Invoke("t1",1);
	
	}

	void t1(){
		admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 0,"defaultBanner"); 
		Application.LoadLevel("Garage");
	}

	
	public void RateUs(){		
		AudioSource.PlayClipAtPoint(Click,transform.position);
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.bikeracing");
	}

	public void MoreUs(){
		AudioSource.PlayClipAtPoint(Click,transform.position);
		Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");
    }

    public void Shop(){
		AudioSource.PlayClipAtPoint(Click,transform.position);
		// Same delayed Garage load as Play, but without setting Restart or moving the banner.
		Invoke("t2",1);
	}

	void t2(){
		Application.LoadLevel("Garage");
	}

	public void Help(){
        admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_CENTER, 0, "defaultBanner");
        AudioSource.PlayClipAtPoint(Click,transform.position);
		Application.LoadLevel("Help");
		print ("help");
	}

	void t3(){
	}

	public void Share(){
		AudioSource.PlayClipAtPoint(Click,transform.position);	
	}

	public void Exit(){
		AudioSource.PlayClipAtPoint(Click,transform.position);
		admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0,"defaultBanner"); 
        // Heyzap is tried first, and StartApp is the fallback when no Heyzap interstitial is
        // available. Both branches clear OnlyOnce.
        if (OnlyOnce == true)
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

        // The exit panel appears one second after the ad call, whatever branch ran.
        Invoke ("t4",1);

	}
	void t4(){
		ExitPannel.SetActive (true);
	}
	
	public void Yes(){	
		AudioSource.PlayClipAtPoint(Click,transform.position);
		Application.Quit();
	}

	public void No(){			
		AudioSource.PlayClipAtPoint(Click,transform.position);
		// Removes the Go native banner, puts the default banner back at top centre, then closes
		// the panel.
		admob.Admob.Instance().removeNativeBanner("Go");			
		admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_CENTER, 0,"defaultBanner"); 
		ExitPannel.SetActive (false);
	}
	
	void Update () {
		// A true Sound mutes all audio. Nothing here sets the volume back, so unmuting has to
		// happen elsewhere.
		if (Sound == true) {
			AudioListener.volume = 0;
		}

        // Runs every frame, so the button also follows changes to C made by other scenes.
        if (PlayerPrefs.GetInt("C") == 1)
        {
            FreePoints.SetActive(false);
        }
        else
        {
            FreePoints.SetActive(true);
        }
	}

    public void Claim()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
        PlayerPrefs.SetInt("C",1);
        FreePoints.SetActive(false);
        // GetInt returns 0 for a missing key, so the first claim stores 10. Because C is set to 1,
        // the button stays hidden afterwards.
        PlayerPrefs.SetInt("PUR", PlayerPrefs.GetInt("PUR") + 10);
    }

	public void Setting(){
		AudioSource.PlayClipAtPoint(Click,transform.position);
		SettingPannel.SetActive (true);
	}

	public void privacyPolicy()
	{
		AudioSource.PlayClipAtPoint(Click,transform.position);
		Application.OpenURL("https://privacy.example/privacy-policy/");
	}
}
