/*
 * When the Player enters the trigger, the coin turns off its own collider so it counts only once.
 * It then hides its mesh, plays its sound, adds one to the saved PUR and CPUR counters, shows its
 * effect objects and destroys itself half a second later.
 */
using UnityEngine;

public class coinPoints : MonoBehaviour {

	public GameObject Coin;
	public GameObject Explore;
	public GameObject Coin1;
	public GameObject Coin2;

	void OnTriggerEnter(Collider col){
	
		if (col.gameObject.tag == "Player") {
			
			GetComponent<BoxCollider>().enabled = false;
			Coin.GetComponent<MeshRenderer>().enabled = false;
			GetComponent<AudioSource>().enabled = true;


			PlayerPrefs.SetInt ("PUR", PlayerPrefs.GetInt ("PUR") + 1);
			PlayerPrefs.SetInt ("CPUR", PlayerPrefs.GetInt ("CPUR") + 1);

			Explore.SetActive (true);
			Coin1.SetActive (true);
			Coin2.SetActive (true);

			Invoke("t1", 0.5f);	

		}
			

	}
	void t1 () {
		
		Destroy(gameObject);
		
	}
}
