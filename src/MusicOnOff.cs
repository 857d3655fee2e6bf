/*
 * Holds a MuteGame reference set in the Inspector. Its Start and Update hooks are empty.
 */
using UnityEngine;

public class MusicOnOff : MonoBehaviour {

	public GameObject MuteGame;

	void Start () {
	
	}
	
	void Update () {
	
	}
}
