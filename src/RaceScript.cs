/*
 * Plays a timed race sequence. Start turns on BikeC's audio, shows Br, plays the race animation
 * and enables BikeMoveScript. Each step then schedules the next: after 5 s t1 stops the bike and
 * swaps Br for Ra, t2 hides Ra after 2 s, t3 shows End after 0.5 s, and t4 loads MainMenu 2 s
 * later, 9.5 s after Start.
 */
using UnityEngine;

public class RaceScript : MonoBehaviour {

	public GameObject Bike;
	public GameObject Br;
	public GameObject Ra;
	public GameObject End;

	public GameObject BikeC;



	void Start () {
		BikeC.GetComponent<AudioSource> ().enabled = true;
		Br.SetActive (true);
		// Bike needs an Animation component holding a clip named race, and a BikeMoveScript
		// component.
		Bike.GetComponent<Animation> ().Play ("race");
		Bike.GetComponent<BikeMoveScript> ().enabled = true;
		Invoke ("t1", 5);
	}
	
	void t1()
	{
		Br.SetActive (false);
        Ra.SetActive (true);
		Bike.GetComponent<BikeMoveScript> ().enabled = false;
		Bike.GetComponent<Animation> ().enabled = false;
		Invoke ("t2", 2);
	}
	void t2()
	{
		Ra.SetActive (false);
		Invoke ("t3", 0.5f);

	}
	void t3()
	{
		End.SetActive (true);
		Invoke ("t4", 2f);
	}

	void t4(){
		Application.LoadLevel ("MainMenu");
	}
}
