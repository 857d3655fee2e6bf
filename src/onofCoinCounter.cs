using UnityEngine;

public class onofCoinCounter : MonoBehaviour
{

	public GameObject Coin;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Schedules another call every frame, so the coin hides half a second after updates begin.
		Invoke ("t1", 0.5f);
	}

	void t1(){
		Coin.SetActive (false);
	}
}
