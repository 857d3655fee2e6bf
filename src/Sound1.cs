using UnityEngine;

public class Sound1 : MonoBehaviour {

	public GameObject MainMenu;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Read every frame, so a settings change applies at once; a missing key reads 0, leaving
		// sound on.
		if(PlayerPrefs.GetInt("S") == 1){
			MainMenu.GetComponent<AudioSource>().enabled = false;
		}else{
			MainMenu.GetComponent<AudioSource>().enabled = true;
		}

	}
}
