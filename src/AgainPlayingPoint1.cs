using UnityEngine;

public class AgainPlayingPoint1 : MonoBehaviour {


	void OnTriggerEnter (Collider col) {
		
		// Only objects tagged exactly "Player", case included, pass this check.
		if (col.gameObject.tag == "Player") {
			
			
			
		}

	}

	// Update is called once per frame
	void Update () {
	
	}
}
