/*
 * Runs the race-start countdown. Start hides the controls and HUD and sets GameTime.timestop to
 * false. Chained one-second Invoke calls then switch the light from red to yellow to green and
 * show LetsGo. From t3, t5 plays the biker's idle animation and t6 enables the engine sound. t4
 * sets timestop to true, shows the controls and HUD again, and switches from the start camera to
 * the bike camera.
 */
using UnityEngine;

public class TrafficLightCode : MonoBehaviour
{

	public GameObject BikeSound;
	public GameObject BlackPannel;
	public GameObject Biker;
	public GameObject TrafficPannel;
	public GameObject StartCamera;
	public GameObject BikeCamera;
	public GameObject LetsGo;
	public GameObject R;
	public GameObject Y;
	public GameObject G;
	public GameObject Gas;
	public GameObject Brake;
	public GameObject FrontWheeling;
	public GameObject BackWheeling;
	public GameObject Time;
	public GameObject FScore;
	public GameObject Pause;
	public GameObject GScore;


	// Use this for initialization
	void Start ()
	{
		GameTime.timestop = false;

		Gas.SetActive (false);
		Brake.SetActive (false);
		// Both the objects and their Image components are turned off, so t4 has to re-enable both
		// before the buttons appear.
		Gas.GetComponent<UnityEngine.UI.Image> ().enabled = false;
		Brake.GetComponent<UnityEngine.UI.Image> ().enabled = false;
		FrontWheeling.SetActive (false);
		BackWheeling.SetActive (false);
		Time.SetActive (false);
		FScore.SetActive (false);
		Pause.SetActive (false);
		GScore.SetActive (false);

		Invoke ("t1", 1f);
	}

	void t1 ()
	{
		R.SetActive (false);
		Y.SetActive (true);


		Invoke ("t2", 1f);
	}
	void t2 ()
	{

		Y.SetActive (false);
		G.SetActive (true);


		Invoke ("t3", 1f);
	}
	void t3 ()
	{

		LetsGo.SetActive (true);
		G.SetActive (false);

		// Timeline from Start: t1 at 1 s, t2 at 2 s, t3 at 3 s, t5 at 3.5 s, t6 at 4.5 s, t4 at 6
		// s.
		Invoke ("t4", 3f);
		Invoke ("t5", 0.5f);
	}
	void t5 ()
	{

		Biker.GetComponent<Animation> ().Play ("idle");

		Invoke ("t6", 1f);
	}
	void t6 ()
	{
	
		BikeSound.GetComponent<AudioSource> ().enabled = true;

	}
	void t4 ()
	{

		GameTime.timestop = true;
	
		Gas.SetActive (true);
		Brake.SetActive (true);
		Gas.GetComponent<UnityEngine.UI.Image> ().enabled = true;
		Brake.GetComponent<UnityEngine.UI.Image> ().enabled = true;
		FrontWheeling.SetActive (true);
		BackWheeling.SetActive (true);
		Time.SetActive (true);
		FScore.SetActive (true);
		Pause.SetActive (true);
		GScore.SetActive (true);


		StartCamera.SetActive (false);
		BikeCamera.SetActive (true);

		LetsGo.SetActive (false);
		BlackPannel.SetActive (false);
		TrafficPannel.SetActive (false);
	}
}
