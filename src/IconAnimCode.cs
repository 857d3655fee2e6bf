/*
 * Shows p1 at start, then switches to p2 about one second into Update.
 */
using UnityEngine;

public class IconAnimCode : MonoBehaviour
{
	public GameObject p1;
	public GameObject p2;

	void Start () {
		p1.SetActive (true);
	}

	void Update () {
		Invoke ("t1",1f);
	}

	void t1 () {
		p1.SetActive (false);
		p2.SetActive (true);
	}
}
