/*
 * Ends a level when an object tagged "Player" enters this trigger. It disables the bike's
 * RCCCarControllerV2 and the driving HUD, switches to EndCamera and plays the "stunt2" clip. Timed
 * Invokes then freeze the bike and later show a panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelCompleteTrigger4 : MonoBehaviour {

	public GameObject FireAnim;
	public GameObject Bike;
	public GameObject BikerAnim;
	public GameObject BikeCamera;
	public GameObject EndCamera;
	public GameObject LevelComplete;
	public GameObject RateUs;
	public GameObject Gas;
	public GameObject Brake;
	public GameObject FrontWheeling;
	public GameObject BackWheeling;
	public GameObject Time;
	public GameObject FScore;
	public GameObject Pause;
	public GameObject GScore;


	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "Player") 
		{
			GameTime.timestop = false;
			FireAnim.SetActive (true);
			Bike.GetComponent <RCCCarControllerV2>().enabled = false;
			BikeCamera.SetActive (false);
			EndCamera.SetActive (true);
			BikerAnim.GetComponent <Animation>().Play ("stunt2");
			Gas.SetActive (false);
			Brake.SetActive (false);
			Gas.GetComponent<Image> ().enabled = false;
			Brake.GetComponent<Image> ().enabled = false;
			FrontWheeling.SetActive (false);
			BackWheeling.SetActive (false);
			Time.SetActive (false);
			FScore.SetActive (false);
			Pause.SetActive (false);
			GScore.SetActive (false);

			// Both delays count from this call, so t2 runs after 1 s and t1 after 5 s whatever the
			// written order. Invoke finds them by name.
			Invoke ("t1",5);
			Invoke ("t2",1);
		}
	}

	void t2()
	{
		Bike.GetComponent<Rigidbody> ().isKinematic = true;
	}

	void t1()
	{
		// GetInt returns 0 when "RS" is unset, so RateUs shows unless 1 was saved.
		if (PlayerPrefs.GetInt ("RS") != 1) 
		{
			RateUs.SetActive (true);
		} 
		else 
		{
			LevelComplete.SetActive (true);
		}
	}

}
