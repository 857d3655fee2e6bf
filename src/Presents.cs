/*
 * Shows the intro scene for 3.5 scaled seconds, then loads MainMenu.
 */
using UnityEngine;

public class Presents : MonoBehaviour {

	void Start () {
		Invoke ("t1", 3.5f);
	}

	void t1()
	{
		Application.LoadLevel ("MainMenu");
	}
	
}
