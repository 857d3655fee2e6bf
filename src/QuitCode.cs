/*
 * Pressing Escape shows a top-left banner and the quit panel. Yes quits the application, and No
 * restores the banner, hides the panel and reloads the scene.
 */
using UnityEngine;
using admob;

public class QuitCode : MonoBehaviour {

	public GameObject Quit;

	void Start () {
	
	}

	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape)) {
			admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0,"defaultBanner");  
			Quit.SetActive (true);				
		}
	}

	public void Yes(){
		Application.Quit();
	}
	
	public void No(){
		admob.Admob.Instance().removeNativeBanner("QUIT");
		admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 0,"defaultBanner");  
		Quit.SetActive (false);
		// Reloads the current scene by name, so the whole scene restarts after the dialog closes.
		Application.LoadLevel (Application.loadedLevelName);
	}


}
