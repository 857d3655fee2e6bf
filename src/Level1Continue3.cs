/*
 * Offers a rewarded-ad continue at a trigger. When a Player-tagged collider enters, the bike's
 * RCCCarControllerV2, camera and sound are switched off and the rewarded-ad panel opens. Continue
 * calls ViewVideoAd and then, without waiting on any ad result, puts the bike at a fixed position
 * with 180° yaw and restores control. ViewVideoAd tries admob first, then Heyzap, then Unity Ads
 * through ShowAD. Cancel shows a banner, at most one interstitial, then the game-over panel.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

public class Level1Continue3 : MonoBehaviour {

	/// <summary>
	/// Set by the Heyzap listener after its first show and never cleared here, so that listener
	/// shows at most one ad per instance.
	/// </summary>
	private bool heyzaponce;

	public GameObject GameOverPannel;

	public GameObject Bike;
	public Transform Bike1;
	public GameObject BikeCamera;

	public GameObject RewardedAddPannel;

	public GameObject SkipTimer;

	/// <summary>
	/// Cleared by the first Cancel, so later cancels skip the interstitial.
	/// </summary>
	private bool OnlyOnce;

	void Start()
	{
		OnlyOnce = true;
		admob.Admob.Instance().loadRewardedVideo("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX");
		admob.Admob.Instance().rewardedVideoEventHandler += onRewardedEvent;
	}

	void OnDestroy()
	{
		// Removes the handler added in Start so the admob singleton stops calling this destroyed
		// component.
		admob.Admob.Instance().rewardedVideoEventHandler -= onRewardedEvent;
	}

	void onRewardedEvent(string eventName, string msg)
	{
		if (eventName == admob.AdmobEvent.onRewarded)
		{
		}
	}

	void OnTriggerEnter(Collider col) {

		if (col.gameObject.tag == "Player") {
			ButtonsCode.BikeCameraSoundOff = true;
			Bike.GetComponent<RCCCarControllerV2> ().enabled = false;
			BikeCamera.SetActive (false);
			RewardedAddPannel.SetActive (true);
		}
	}

	public void Continue() {
		ViewVideoAd ();
		Bike1.transform.position = new Vector3 (129.84f,495.255f,-1783.7f);
		Bike1.localEulerAngles = new Vector3 (0,180,0);
		ButtonsCode.BikeCameraSoundOff = false;
		ButtonsCode.BikeCameraSoundOn = true;

		this.SkipTimer.GetComponent<SkipTimer> ().Seconds = 8;

		BikeButtons.BikeDeath = false;

		RewardedAddPannel.SetActive (false);

		Bike.GetComponent<RCCCarControllerV2> ().enabled = true;
		BikeCamera.SetActive (true);
	}

	public void Cancel() {
		admob.Admob.Instance().showBannerRelative (admob.AdSize.Banner , admob.AdPosition.TOP_LEFT , 0 , "defaultBanner");
		// Shows a Heyzap interstitial if one is available, otherwise a StartApp one; each show is
		// followed by a request for the next ad.
		if (OnlyOnce) {
			if (Heyzap.HZInterstitialAd.IsAvailable ()) {
				Heyzap.HZInterstitialAd.Show ();
				Heyzap.HZInterstitialAd.Fetch ();
				OnlyOnce = false;
			} else {
				StartApp.StartAppWrapper.showAd ();
				StartApp.StartAppWrapper.loadAd ();
				OnlyOnce = false;
			}
		}
		RewardedAddPannel.SetActive (false);
		GameOverPannel.SetActive (true);
	}




	public void ViewVideoAd()
	{
		if (admob.Admob.Instance().isRewardedVideoReady() ) {
			admob.Admob.Instance().showRewardedVideo();
			// Requests the next admob video right after showing this one.
			admob.Admob.Instance().loadRewardedVideo("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX");
		}
		else if (Heyzap.HZIncentivizedAd.isAvailable())
		{
			Heyzap.HZIncentivizedAd.AdDisplayListener listener = delegate(string state, string tag) {
				if(state.Equals("available") && !heyzaponce)
				{
					Heyzap.HZIncentivizedAd.show();
					heyzaponce = true;
				}
				if(state.Equals("fetch_failed")) {
				}
				if(state.Equals("incentivized_result_complete")) {
				}
			};
			Heyzap.HZIncentivizedAd.setDisplayListener(listener);
		}
		else
		{
			ShowAD();
		}
		// Runs on every branch, including after admob or Unity Ads was chosen.
		Heyzap.HZIncentivizedAd.fetch ();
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
			if(PlayerPrefs.GetInt("reward") == 1)
			{
			}
			break;
		case ShowResult.Skipped:
			Debug.Log("Ad Skipped");
			break;
		case ShowResult.Failed:
			// A Unity Ads failure ends the run, undoing what Continue already turned back on.
			GameOverPannel.SetActive (true);
			Bike.SetActive (false);
			BikeCamera.SetActive (false);
			ButtonsCode.BikeCameraSoundOff = true;
			ButtonsCode.BikeCameraSoundOn = false;
			Debug.Log("Ad failed");
			break;
		}
	}
}
