using UnityEngine;
using UnityEngine.UI;

public class TScoreScript : MonoBehaviour {

	public Text GFullScore;


	// Use this for initialization
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {
	
	
		// Rewritten every frame from the saved coin total that pickups increment; an unset key
		// shows 0.
		GFullScore.text = ""+PlayerPrefs.GetInt("PUR");
	
	}
}
