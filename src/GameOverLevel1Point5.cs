/*
 * A checkpoint trigger: when the player's bike enters, the bike is frozen and a panel offers a
 * rewarded ad to continue. Continue asks one of three ad providers for a video and respawns the
 * bike at a fixed point straight away, without waiting for the ad's result. Cancel shows a banner,
 * shows an interstitial on its first call only, then opens the game-over panel. A Unity Ads
 * failure later undoes the respawn by hiding the bike and opening the game-over panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;



         
using UnityEngine.Advertisements; 
public class GameOverLevel1Point5 : MonoBehaviour {
	/// <summary>
	/// Set by the listener once its show call has run; nothing here resets it, so that listener
	/// shows at most one video per instance.
	/// </summary>
	bool heyzaponce;




	public GameObject GameOverPannel, Bike;
	public Transform Bike1;
	public GameObject BikeCamera;

	public GameObject RewardedAddPannel;


	public GameObject SkipTimer;

	/// <summary>
	/// True from Start; Cancel clears it after its first interstitial attempt, so later Cancel
	/// calls only swap panels.
	/// </summary>
	bool OnlyOnce;



	void Start ()
	{
		OnlyOnce = true;
		

		admob.Admob.Instance().loadRewardedVideo("ca-app-pub-0000000000000000/0000000000");
		// Paired with the removal in OnDestroy so the admob singleton stops calling into this
		// destroyed component.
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
		// The respawn runs in the same frame as the ad request, so the player resumes even if the
		// ad is skipped or never shows.
		Bike1.transform.position = new Vector3(129.782f, 512.047f, -1807.5f);
		Bike1.localEulerAngles = new Vector3(0, 180, 0);
		ButtonsCode.BikeCameraSoundOff = false;
		ButtonsCode.BikeCameraSoundOn = true;
		// Resets the skip countdown to 8 seconds for the resumed run.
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
		// If no interstitial is available, the StartApp ad is shown instead, and OnlyOnce is
		// cleared in either case.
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
		// Tries providers in order: an admob video that is ready (reloaded for next time), then
		// Heyzap through a listener, and otherwise the Unity Ads zone.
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

		// Runs on every branch; a fetch that reports "available" to the listener set above is what
		// shows the Heyzap video.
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

		// Undoes Continue's respawn: the bike is hidden and the game-over panel opens.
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
