using UnityEngine;

public class ActiveHeli : MonoBehaviour
{

	public GameObject heli;

	// Use this for initialization
	void Start ()
	{
		// Invoke finds t1 by name, so renaming t1 silently stops the heli.
		Invoke ("t1", 5f);

	}

	void t1 ()
	{
		heli.SetActive (true);

	}
}
