using UnityEngine;

public class T1 : MonoBehaviour {
	public GameObject Track1;

	// Use this for initialization
	void Start () {
	
		// Activates the assigned track object as soon as this component starts.
		Track1.SetActive (true);
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
