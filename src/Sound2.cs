using UnityEngine;

public class Sound2 : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	

		// A stored 1 silences all audio; any other value, including the unset 0, restores full
		// volume.
		if(PlayerPrefs.GetInt("S") == 1){
			AudioListener.volume = 0f;
		}else{
			AudioListener.volume = 1f;}

	}
}
