/*
 * Counts a displayed number up from Seconds to 100, then shows Text2 and stops by clearing its own
 * static timestop, which is separate from Loading.timestop.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoadingCounter : MonoBehaviour {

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
		
		// At 60 fps this adds about 0.57 per frame, so there is one increment every second frame,
		// about 30 per second.
		at+=34*Time.deltaTime;
		if(at>=1 && timestop==true)
		{
			TimeR.text =formateTime();
			Seconds ++;
			at=0;
		}
		
		if(Seconds==100){
			Text2.SetActive(true);
			timestop = false;
		}
		
	}
	
	string formateTime()
	{
		return Seconds.ToString("D2");
		
	}
	
}
