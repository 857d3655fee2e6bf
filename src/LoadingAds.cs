/*
 * Shows a top-left banner on start. 2.5 seconds later it removes the LoadingAdd native banner and
 * shows an AdMob interstitial if one is ready, otherwise a StartApp ad.
 */
using UnityEngine;
using admob;
using StartApp;


public class LoadingAds : MonoBehaviour {
	
    private bool showstartapp;
	void Start () {

		admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0, "defaultBanner");	
        showstartapp = true;
		Invoke ("t1", 2.5f);
    }
	
	

	void Update () {
	
	}



	void t1()
	{
        
		Admob.Instance ().removeNativeBanner("LoadingAdd");
        
        if (admob.Admob.Instance().isInterstitialReady())
        {
            Admob.Instance().showInterstitial();
            // Requests the next interstitial right after showing this one.
            Admob.Instance().loadInterstitial();
        }
        else if (showstartapp)
        {
            StartApp.StartAppWrapper.showAd();
            StartApp.StartAppWrapper.loadAd();
            // Limits the StartApp fallback to one showing per component instance.
            showstartapp = false;
        }
        }
	
}
