/*
 * Runs a splash counter and, four seconds of scaled time after Start, shows a top-centre banner
 * and loads MainMenu.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements; 
using admob;

public class Loading : MonoBehaviour {

	public static bool timestop = false; 
	public Text TimeR;	
	void Start () {
		Invoke("t1",4);

		Time.timeScale=1.0f;
		timestop = true;

	}
	public GameObject Text2;
	
	public float at;
	private float differences;

	public bool showgui = false;
	public static bool OnlyOnce = false;

	public int Seconds = 5;
	void Update () {

		TimeR.text = formateTime();
		
		// At 60 fps each frame adds about 0.63, so the threshold is crossed every second frame and
		// Seconds climbs about 30 per second, from 5 to 100 in roughly 3.2 seconds.
		at+=38*Time.deltaTime;
		if(at>=1 && timestop==true)
		{
			TimeR.text =formateTime();
			Seconds ++;
			at=0;
		}
		
		// Clearing the static flag stops further increments, so Seconds stays at 100.
		if(Seconds==100){
			Text2.SetActive(true);
			timestop = false;
		}
		
	}
	
	string formateTime()
	{
		return Seconds.ToString("D2");
		
	}

	void t1()
	{
		admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_CENTER, 0,"defaultBanner"); 
		Application.LoadLevel ("MainMenu");
	}
	
}
