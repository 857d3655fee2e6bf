using UnityEngine;

public class TimeToStartPlane : MonoBehaviour {

	public GameObject plane;

	// Use this for initialization
	void Start () {
	
		// Invoke finds t1 by its name string, so renaming the method breaks this ten-second call.
		Invoke ("t1", 10f);

	}
	void t1(){

		plane.SetActive (true);


	}

}
