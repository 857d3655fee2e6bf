/*
 * Turns this object every frame to face player, which is hidden in the Inspector and must be set
 * from code.
 */
using UnityEngine;

public class RCCChildFixedCam : MonoBehaviour {

	[HideInInspector]public Transform player;

	void Update () {
		transform.LookAt(player);
	}

}
