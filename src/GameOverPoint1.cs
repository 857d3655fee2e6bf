/*
 * A trigger zone that stops the bike when the player enters it and opens a rewarded-ad panel.
 * Continue requests a video and, in the same call, moves the bike to a fixed point facing 180
 * degrees, turns its controls and camera back on and clears the death flag. Cancel shows a banner,
 * shows an interstitial on the first call only, then opens the game-over panel. If a Unity Ads
 * video fails, the callback hides the bike and camera and opens the game-over panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

         
using UnityEngine.Advertisements; 
public class GameOverPoint1 : MonoBehaviour {
	/// <summary>
	/// Keeps the Heyzap listener from calling show more than once; it is never cleared in this
	/// class.
	/// </summary>
	bool heyzaponce;




	public GameObject GameOverPannel, Bike;
	public Transform Bike1;
	public GameObject BikeCamera;

	public GameObject RewardedAddPannel;


	public GameObject SkipTimer;

	 /// <summary>
	 /// Cleared by the first Cancel call, so the interstitial is attempted once per instance.
	 /// </summary>
	 bool OnlyOnce;



	void Start ()
	{
		OnlyOnce = true;
		

		admob.Admob.Instance().loadRewardedVideo("ca-app-pub-0000000000000000/0000000000");
		// Removed again in OnDestroy so the singleton does not keep a handler on a destroyed
		// object.
		admob.Admob.Instance().rewardedVideoEventHandler += onRewardedEvent;
	}

	void OnDestroy() {
		admob.Admob.Instance().rewardedVideoEventHandler -= onRewardedEvent;
	}

	void onRewardedEvent(string eventName, string msg) { 
		if (eventName == admob.AdmobEvent.onRewarded) { 
		} 
	}

	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "Player")
		{
			ButtonsCode.BikeCameraSoundOff = true;
			Bike.GetComponent<RCCCarControllerV2>().enabled=false;
			BikeCamera.SetActive(false);

			RewardedAddPannel.SetActive (true);
		}
	}
		

	public void Continue ()
	{
		ViewVideoAd ();
		// The bike moves here whether or not the ad requested above plays to the end.
		Bike1.transform.position = new Vector3(129.782f, 521.8441f, -1452.677f);
		Bike1.localEulerAngles = new Vector3(0, 180, 0);
		ButtonsCode.BikeCameraSoundOff = false;
		ButtonsCode.BikeCameraSoundOn = true;
		// The skip timer starts again from 8 seconds.
		SkipTimer.GetComponent<SkipTimer> ().Seconds = 8;
		BikeButtons.BikeDeath=false;

		RewardedAddPannel.SetActive (false);
		Bike.GetComponent<RCCCarControllerV2>().enabled=true;
		BikeCamera.SetActive(true);
	}

	public void Cancel ()
	{
		admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0,"defaultBanner");

		if(OnlyOnce)
		{
		// When no Heyzap interstitial is available, a StartApp ad is shown and loaded instead.
		if(Heyzap.HZInterstitialAd.IsAvailable())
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
		RewardedAddPannel.SetActive (false);
		GameOverPannel.SetActive (true);
	}

	public void ViewVideoAd()
	{
		// Falls through to Heyzap and then to Unity Ads only when the earlier provider has nothing
		// ready.
		if (admob.Admob.Instance().isRewardedVideoReady()) {
			admob.Admob.Instance().showRewardedVideo();
			admob.Admob.Instance().loadRewardedVideo("ca-app-pub-0000000000000000/0000000000");
		} else if(Heyzap.HZIncentivizedAd.isAvailable()) {
			Heyzap.HZIncentivizedAd.AdDisplayListener myListener = delegate(string state, string tag)
			{
				if (state.Equals("available") && !heyzaponce)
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

			Heyzap.HZIncentivizedAd.setDisplayListener(myListener);
		}
		else
		{
			ShowAD ("rewardedVideoZone");
		}

		// Fetches on every path; if the fetch reports "available", the listener shows the Heyzap
		// video.
		Heyzap.HZIncentivizedAd.fetch();
    }



	public void ShowAD(string zone = "rewardedVideoZone")
	{


		var options = new ShowOptions { resultCallback = AdCallbackhanler };
		Advertisement.Show(zone, options);

	}

	private void AdCallbackhanler(ShowResult result)
	{
		switch (result) {

		case ShowResult.Finished:
			if (PlayerPrefs.GetInt ("reward") == 1) {
			}
			break;

		case ShowResult.Skipped:
			Debug.Log ("Ad Skipped");
			break;

		// Hides the bike Continue has just respawned, ending the run on the game-over panel.
		case ShowResult.Failed:
			GameOverPannel.SetActive (true);
			Bike.SetActive (false);
			BikeCamera.SetActive (false);
			ButtonsCode.BikeCameraSoundOff = true;
			ButtonsCode.BikeCameraSoundOn = false;
			Debug.Log ("Ad failed");

			break;
		}

	}
}
