// Stand-in for the vehicle controller asset: a script with the handbrake input that the game sets.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
	public float handbrakeInput;
}
