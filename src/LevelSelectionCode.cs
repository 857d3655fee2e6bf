/*
 * Drives the level-select screen and its ads. Start shows the start camera and black panel, keeps
 * the traffic lights off, preloads an AdMob interstitial, shows a banner and stores 0 under
 * "Level". A LevelN button plays a click, shows the loading panel and hides the selection panel,
 * then schedules Add at 2 s for an ad and LeN at 4 s. LeN turns the traffic lights on, hides
 * loading, saves N under "Level" and activates the matching LN object. MainMenu and Garage clear
 * named native banners and load other scenes, while R1, R2, Left1 and Left2 swap between two pages
 * of buttons.
 */
using UnityEngine;

public class LevelSelectionCode : MonoBehaviour {

	/// <summary>
	/// Shown by each LevelN handler and hidden again by the matching LeN four seconds later, so it
	/// covers the time when Add may show an ad.
	/// </summary>
	public GameObject LoadingPannel;
	/// <summary>
	/// Kept inactive with its TrafficLightCode disabled from Start until a LeN call enables both
	/// the object and the component.
	/// </summary>
	public GameObject TrafficLights;
	/// <summary>
	/// Start activates StartCamera and deactivates BikeCamera; no method in this class switches
	/// them back.
	/// </summary>
	public GameObject StartCamera;
	public GameObject BikeCamera;

	/// <summary>
	/// Activated in Start and not turned off by any method in this class.
	/// </summary>
	public GameObject BlackPannel;

	/// <summary>
	/// Two pages of level buttons with their RR and ll objects. R1 and Left1 show ButtonPannel2,
	/// RR2 and ll2 while hiding the page-1 set. R2 and Left2 do the reverse, so after any of these
	/// calls exactly one of each pair is active.
	/// </summary>
	public GameObject ButtonPannel1;
	public GameObject ButtonPannel2;
	public GameObject RR1;
	public GameObject RR2;
	public GameObject ll1;
	public GameObject ll2;

	/// <summary>
	/// LeN activates LN, for N from 1 to 20; no method here deactivates them.
	/// </summary>
	public GameObject L1;
	public GameObject L2;
	public GameObject L3;
	public GameObject L4;
	public GameObject L5;
	public GameObject L6;
	public GameObject L7;
	public GameObject L8;
	public GameObject L9;
	public GameObject L10;
	public GameObject L11;
	public GameObject L12;
	public GameObject L13;
	public GameObject L14;
	public GameObject L15;
	public GameObject L16;
	public GameObject L17;
	public GameObject L18;
	public GameObject L19;
	public GameObject L20;
	/// <summary>
	/// Hidden by every LevelN handler at the moment the loading panel appears.
	/// </summary>
	public GameObject Pannel;
	/// <summary>
	/// Played with AudioSource.PlayClipAtPoint at this object's position by the LevelN, MainMenu
	/// and Garage handlers.
	/// </summary>
	public AudioClip Click;
	public static bool OnlyOnce1;

	/// <summary>
	/// Gates the StartApp fallback in Add. It starts false, and Add sets it back to false after
	/// showing a StartApp ad, so that branch runs at most once per time the flag is true.
	/// </summary>
	bool showstartapp;

	/// <summary>
	/// Runs once when the scene starts. Writing 0 under "Level" means code reading it before a
	/// level is picked sees 0 rather than the previous run's level. Loading the interstitial here
	/// lets Add find it ready when it fires two seconds after a level button.
	/// </summary>
	void Start(){
		StartCamera.SetActive (true);
		BikeCamera.SetActive (false);
		BlackPannel.SetActive(true);
		TrafficLights.SetActive (false);
		// Disabling the component as well as the object means that only reactivating the object
		// would not run its logic; LeN re-enables both.
		TrafficLights.GetComponent <TrafficLightCode> ().enabled = false;
		admob.Admob.Instance ().loadInterstitial ();
		Invoke ("Open1",2);
		// The banner starts at TOP_RIGHT; each LevelN moves it to TOP_LEFT and each LeN moves it
		// back.
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 0,"defaultBanner");
		PlayerPrefs.SetInt ("Level", 0);
	}

	void Open1()
	{
	}

	//Start  Loading
	void Le1()
	{
		// Runs four seconds after Level1, via Invoke only. It restores the TOP_RIGHT banner,
		// starts the traffic lights, hides loading and reveals L1. Le2 to Le20 repeat these steps
		// with their own number and object; only the order of the first steps varies.
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 0,"defaultBanner");
		TrafficLights.GetComponent <TrafficLightCode> ().enabled = true;
		TrafficLights.SetActive (true);
		LoadingPannel.SetActive (false);
		// The stored value equals the method's number: Le1 stores 1 and Le20 stores 20, replacing
		// the 0 written in Start.
		PlayerPrefs.SetInt ("Level", 1);
		L1.SetActive (true);
	}
	void Le2()
	{
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 0,"defaultBanner");
		TrafficLights.SetActive (true);
		TrafficLights.GetComponent <TrafficLightCode> ().enabled = true;
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("Level", 2);
		L2.SetActive (true);
	}
	void Le3()
	{
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 0,"defaultBanner");
		TrafficLights.SetActive (true);
		TrafficLights.GetComponent <TrafficLightCode> ().enabled = true;
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("Level", 3);
		L3.SetActive (true);
	}
	void Le4()
	{
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 0,"defaultBanner");
		TrafficLights.SetActive (true);
		TrafficLights.GetComponent <TrafficLightCode> ().enabled = true;
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("Level", 4);
		L4.SetActive (true);
	}
	void Le5()
	{
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 0,"defaultBanner");
		TrafficLights.SetActive (true);
		TrafficLights.GetComponent <TrafficLightCode> ().enabled = true;
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("Level", 5);
		L5.SetActive (true);
	}
	void Le6()
	{
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 0,"defaultBanner");
		TrafficLights.GetComponent <TrafficLightCode> ().enabled = true;
		TrafficLights.SetActive (true);
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("Level", 6);
		L6.SetActive (true);
	}
	void Le7()
	{
		// Here the component is enabled before its object is activated. Setting a component's
		// enabled flag works on an inactive object, so the final state matches the other LeN
		// methods.
		TrafficLights.GetComponent <TrafficLightCode> ().enabled = true;
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 0,"defaultBanner");
		TrafficLights.SetActive (true);
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("Level", 7);
		L7.SetActive (true);
	}
	void Le8()
	{
		TrafficLights.GetComponent <TrafficLightCode> ().enabled = true;
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 0,"defaultBanner");
		TrafficLights.SetActive (true);
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("Level", 8);
		L8.SetActive (true);
	}
	void Le9()
	{
		TrafficLights.GetComponent <TrafficLightCode> ().enabled = true;
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 0,"defaultBanner");
		TrafficLights.SetActive (true);
		TrafficLights.GetComponent <TrafficLightCode> ().enabled = true;
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("Level", 9);
		L9.SetActive (true);
	}
	void Le10()
	{
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 0,"defaultBanner");
		TrafficLights.SetActive (true);
		TrafficLights.GetComponent <TrafficLightCode> ().enabled = true;
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("Level", 10);
		L10.SetActive (true);
	}
	void Le11()
	{
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 0,"defaultBanner");
		TrafficLights.SetActive (true);
		TrafficLights.GetComponent <TrafficLightCode> ().enabled = true;
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("Level", 11);
		L11.SetActive (true);
	}
	void Le12()
	{
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 0,"defaultBanner");
		TrafficLights.GetComponent <TrafficLightCode> ().enabled = true;
		TrafficLights.SetActive (true);
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("Level", 12);
		L12.SetActive (true);
	}
	void Le13()
	{
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 0,"defaultBanner");
		TrafficLights.GetComponent <TrafficLightCode> ().enabled = true;
		TrafficLights.SetActive (true);
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("Level", 13);
		L13.SetActive (true);
	}
	void Le14()
	{
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 0,"defaultBanner");
		TrafficLights.SetActive (true);
		TrafficLights.GetComponent <TrafficLightCode> ().enabled = true;
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("Level", 14);
		L14.SetActive (true);
	}
	void Le15()
	{
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 0,"defaultBanner");
		TrafficLights.SetActive (true);
		TrafficLights.GetComponent <TrafficLightCode> ().enabled = true;
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("Level", 15);
		L15.SetActive (true);
	}
	void Le16()
	{
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 0,"defaultBanner");
		TrafficLights.SetActive (true);
		TrafficLights.GetComponent <TrafficLightCode> ().enabled = true;
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("Level", 16);
		L16.SetActive (true);
	}
	void Le17()
	{
		TrafficLights.GetComponent <TrafficLightCode> ().enabled = true;
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 0,"defaultBanner");
		TrafficLights.SetActive (true);
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("Level", 17);
		L17.SetActive (true);
	}
	void Le18()
	{
		TrafficLights.GetComponent <TrafficLightCode> ().enabled = true;
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 0,"defaultBanner");
		TrafficLights.SetActive (true);
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("Level", 18);
		L18.SetActive (true);
	}
	void Le19()
	{
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 0,"defaultBanner");
		TrafficLights.GetComponent <TrafficLightCode> ().enabled = true;
		TrafficLights.SetActive (true);
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("Level", 19);
		L19.SetActive (true);
	}
	void Le20()
	{
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 0,"defaultBanner");
		TrafficLights.SetActive (true);
		TrafficLights.GetComponent <TrafficLightCode> ().enabled = true;
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("Level", 20);
		L20.SetActive (true);
	}

	public void Level1()
	{
		// Button handler for level 1. It moves the banner to TOP_LEFT, removes the "LS" native
		// banner, plays the click, shows loading and hides the selection panel.
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0, "defaultBanner");
		admob.Admob.Instance ().removeNativeBanner ("LS");
		AudioSource.PlayClipAtPoint (Click, transform.position);
		LoadingPannel.SetActive (true);
		// Invoke looks methods up by name, so renaming Add or a LeN without updating these strings
		// stops the call. Timers count from this call: Add at 2 s, then Le1 at 4 s, so any ad
		// appears while loading is still shown.
		Invoke ("Add" , 2);
		Invoke ("Le1" ,4);
		Invoke ("Close1",2);
		// Pannel is hidden at once, before either timer fires.
		Pannel.SetActive (false);
	}
	/// <summary>
	/// Each handler from Level2 to Level20 follows the same steps as Level1, scheduling Add at 2 s
	/// and its own LeN at 4 s.
	/// </summary>
	public void Level2()
	{
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0, "defaultBanner");
		admob.Admob.Instance ().removeNativeBanner ("LS");
		AudioSource.PlayClipAtPoint (Click, transform.position);
		LoadingPannel.SetActive (true);
		Invoke ("Add" , 2);
		Invoke ("Le2" ,4);
		Pannel.SetActive (false);
	}
	public void Level3()
	{
		// Same as the other LevelN handlers, except that the native banner is removed before the
		// relative banner is shown.
		admob.Admob.Instance ().removeNativeBanner ("LS");
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0, "defaultBanner");
		AudioSource.PlayClipAtPoint (Click, transform.position);
		LoadingPannel.SetActive (true);
		Invoke ("Add" , 2);
		Invoke ("Le3" ,4);
		Pannel.SetActive (false);
	}
	public void Level4()
	{
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0, "defaultBanner");
		admob.Admob.Instance ().removeNativeBanner ("LS");
		AudioSource.PlayClipAtPoint (Click, transform.position);
		LoadingPannel.SetActive (true);
		Invoke ("Add", 2);
		Invoke ("Le4",4);
		Pannel.SetActive (false);
	}
	public void Level5()
	{
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0, "defaultBanner");
		admob.Admob.Instance ().removeNativeBanner ("LS");
		AudioSource.PlayClipAtPoint (Click, transform.position);
		LoadingPannel.SetActive (true);
		Invoke ("Add", 2);
		Invoke ("Le5",4);
		Pannel.SetActive (false);
	}
	public void Level6()
	{
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0, "defaultBanner");
		admob.Admob.Instance ().removeNativeBanner ("LS");
		AudioSource.PlayClipAtPoint (Click, transform.position);
		LoadingPannel.SetActive (true);
		Invoke ("Add", 2);
		Invoke ("Le6",4);
		Pannel.SetActive (false);
	}
	public void Level7()
	{
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0, "defaultBanner");
		admob.Admob.Instance ().removeNativeBanner ("LS");
		AudioSource.PlayClipAtPoint (Click, transform.position);
		LoadingPannel.SetActive (true);
		Invoke ("Add", 2);
		Invoke ("Le7",4);
		Pannel.SetActive (false);
	}
	public void Level8()
	{
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0, "defaultBanner");
		admob.Admob.Instance ().removeNativeBanner ("LS");
		AudioSource.PlayClipAtPoint (Click, transform.position);
		LoadingPannel.SetActive (true);
		Invoke ("Add", 2);
		Invoke ("Le8",4);
		Pannel.SetActive (false);
	}
	public void Level9()
	{
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0, "defaultBanner");
		admob.Admob.Instance ().removeNativeBanner ("LS");
		AudioSource.PlayClipAtPoint (Click, transform.position);
		LoadingPannel.SetActive (true);
		Invoke ("Add", 2);
		Invoke ("Le9",4);
		Pannel.SetActive (false);
	}
	public void Level10()
	{
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0, "defaultBanner");
		admob.Admob.Instance ().removeNativeBanner ("LS");
		AudioSource.PlayClipAtPoint (Click, transform.position);
		LoadingPannel.SetActive (true);
		Invoke ("Add", 2);
		Invoke ("Le10",4);
		Pannel.SetActive (false);
	}
	public void Level11()
	{
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0, "defaultBanner");
		admob.Admob.Instance ().removeNativeBanner ("LS");
		AudioSource.PlayClipAtPoint (Click, transform.position);
		LoadingPannel.SetActive (true);
		Invoke ("Add", 2);
		Invoke ("Le11",4);
		Pannel.SetActive (false);
	}
	public void Level12()
	{
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0, "defaultBanner");
		admob.Admob.Instance ().removeNativeBanner ("LS");
		AudioSource.PlayClipAtPoint (Click, transform.position);
		LoadingPannel.SetActive (true);
		Invoke ("Add", 2);
		Invoke ("Le12",4);
		Pannel.SetActive (false);
	}
	public void Level13()
	{
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0, "defaultBanner");
		admob.Admob.Instance ().removeNativeBanner ("LS");
		AudioSource.PlayClipAtPoint (Click, transform.position);
		LoadingPannel.SetActive (true);
		Invoke ("Add", 2);
		Invoke ("Le13",4);
		Pannel.SetActive (false);
	}
	public void Level14()
	{
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0, "defaultBanner");
		admob.Admob.Instance ().removeNativeBanner ("LS");
		AudioSource.PlayClipAtPoint (Click, transform.position);
		LoadingPannel.SetActive (true);
		Invoke ("Add", 2);
		Invoke ("Le14",4);
		Pannel.SetActive (false);
	}
	public void Level15()
	{
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0, "defaultBanner");
		admob.Admob.Instance ().removeNativeBanner ("LS");
		AudioSource.PlayClipAtPoint (Click, transform.position);
		LoadingPannel.SetActive (true);
		Invoke ("Add", 2);
		Invoke ("Le15",4);
		Pannel.SetActive (false);
	}
	public void Level16()
	{
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0, "defaultBanner");
		admob.Admob.Instance ().removeNativeBanner ("LS");
		AudioSource.PlayClipAtPoint (Click, transform.position);
		LoadingPannel.SetActive (true);
		Invoke ("Add", 2);
		Invoke ("Le16",4);
		Pannel.SetActive (false);
	}
	public void Level17()
	{
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0, "defaultBanner");
		admob.Admob.Instance ().removeNativeBanner ("LS");
		AudioSource.PlayClipAtPoint (Click, transform.position);
		LoadingPannel.SetActive (true);
		Invoke ("Add", 2);
		Invoke ("Le17",4);
		Pannel.SetActive (false);
	}
	public void Level18()
	{
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0, "defaultBanner");
		admob.Admob.Instance ().removeNativeBanner ("LS");
		AudioSource.PlayClipAtPoint (Click, transform.position);
		LoadingPannel.SetActive (true);
		Invoke ("Add", 2);
		Invoke ("Le18",4);
		Pannel.SetActive (false);
	}
	public void Level19()
	{
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0, "defaultBanner");
		admob.Admob.Instance ().removeNativeBanner ("LS");
		AudioSource.PlayClipAtPoint (Click, transform.position);
		LoadingPannel.SetActive (true);
		Invoke ("Add", 2);
		Invoke ("Le19",4);
		Pannel.SetActive (false);
	}
	public void Level20()
	{
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0, "defaultBanner");
		admob.Admob.Instance ().removeNativeBanner ("LS");
		AudioSource.PlayClipAtPoint (Click, transform.position);
		LoadingPannel.SetActive (true);
		// The highest level handler; its Le20 call stores 20 under "Level" and activates L20.
		Invoke ("Add", 2);
		Invoke ("Le20",4);
		Pannel.SetActive (false);
	}

	/// <summary>
	/// Called two seconds after a level button. If an AdMob interstitial is loaded, it is shown and
	/// the next one is requested at once, so a later press can find one ready. Otherwise a StartApp
	/// ad is shown and reloaded only while showstartapp is true. With neither, no ad appears and
	/// LeN still runs at 4 s.
	/// </summary>
	void Add()
	{
		if (admob.Admob.Instance ().isInterstitialReady ()) {
			admob.Admob.Instance ().showInterstitial ();
			admob.Admob.Instance ().loadInterstitial ();

		} else if (showstartapp) {
			StartApp.StartAppWrapper.showAd ();
			StartApp.StartAppWrapper.loadAd ();
			showstartapp = false;
		} 
		// The "LS" native banner is removed whichever branch ran, including when no ad was shown.
		admob.Admob.Instance ().removeNativeBanner ("LS");
	}

	//Menu
	public void MainMenu()
	{
		// Before the "Loading" scene loads, the banner moves to TOP_CENTER and the native banners
		// "LC1", "PAUSE", "Go" and "LS" are removed.
		AudioSource.PlayClipAtPoint (Click, transform.position);
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_CENTER, 0,"defaultBanner");
		admob.Admob.Instance ().removeNativeBanner ("LC1");
		admob.Admob.Instance ().removeNativeBanner ("PAUSE");
		admob.Admob.Instance ().removeNativeBanner ("Go");
		admob.Admob.Instance ().removeNativeBanner ("LS");
		// Application.LoadLevel loads by scene name, so "Loading" must exist in the build's scene
		// list.
		Application.LoadLevel ("Loading");
	}

	//Garage
	public void Garage()
	{
		// Stores 1 under "Restart", removes the same four native banners as MainMenu and puts the
		// banner at TOP_RIGHT before loading the "Garage" scene.
		AudioSource.PlayClipAtPoint (Click, transform.position);
		PlayerPrefs.SetInt ("Restart", 1);
		admob.Admob.Instance ().removeNativeBanner ("LC1");
		admob.Admob.Instance ().removeNativeBanner ("PAUSE");
		admob.Admob.Instance ().removeNativeBanner ("Go");
		admob.Admob.Instance ().removeNativeBanner ("LS");
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 0,"defaultBanner");
		Application.LoadLevel ("Garage");
	}

	/// <summary>
	/// Shows page 2 with RR2 and ll2, and hides page 1 with RR1 and ll1.
	/// </summary>
	public void R1()
	{
		ButtonPannel1.SetActive (false);
		ButtonPannel2.SetActive (true);
		RR1.SetActive (false);
		RR2.SetActive (true);
		ll1.SetActive (false);
		ll2.SetActive (true);
	}

	/// <summary>
	/// Reverse of R1; restores page 1.
	/// </summary>
	public void R2()
	{
		ButtonPannel1.SetActive (true);
		ButtonPannel2.SetActive (false);
		RR1.SetActive (true);
		RR2.SetActive (false);
		ll1.SetActive (true);
		ll2.SetActive (false);
	}

	/// <summary>
	/// Leaves the six objects in the same states as R1.
	/// </summary>
	public void Left1()
	{
		ButtonPannel1.SetActive (false);
		ButtonPannel2.SetActive (true);
		RR1.SetActive (false);
		RR2.SetActive (true);
		ll1.SetActive (false);
		ll2.SetActive (true);
	}

	/// <summary>
	/// Leaves the six objects in the same states as R2.
	/// </summary>
	public void Left2()
	{
		ButtonPannel1.SetActive (true);
		ButtonPannel2.SetActive (false);
		RR1.SetActive (true);
		RR2.SetActive (false);
		ll1.SetActive (true);
		ll2.SetActive (false);
	}


}
