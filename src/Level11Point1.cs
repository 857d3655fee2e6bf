/*
 * Pauses the run when a Player-tagged collider enters: sound is flagged off, the bike's
 * RCCCarControllerV2 and camera are disabled, and the rewarded-ad panel is shown. Continue clears
 * BikeDeath, resets SkipTimer to 8, moves the bike to a fixed point with 180° yaw and then
 * re-enables control. Cancel opens the game-over panel instead.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Level11Point1 : MonoBehaviour
{
	public GameObject GameOverPannel;

	public GameObject Bike;
	public Transform Bike1;
	public GameObject BikeCamera;

	public GameObject RewardedAddPannel;

	public GameObject SkipTimer;

	void OnTriggerEnter(Collider col) {

		if (col.gameObject.tag == "Player") {
			ButtonsCode.BikeCameraSoundOff = true;
			Bike.GetComponent<RCCCarControllerV2> ().enabled = false;
			BikeCamera.SetActive (false);
			RewardedAddPannel.SetActive (true);
		}
	}

	public void Continue() {
		ButtonsCode.BikeCameraSoundOff = false;
		ButtonsCode.BikeCameraSoundOn = true;

		this.SkipTimer.GetComponent<SkipTimer> ().Seconds = 8;

		BikeButtons.BikeDeath = false;

		RewardedAddPannel.SetActive (false);

		Bike1.transform.position = new Vector3 (129.73f,503.97f,-1552.9f);
		Bike1.localEulerAngles = new Vector3 (0,180,0);
		Bike.GetComponent<RCCCarControllerV2> ().enabled = true;
		BikeCamera.SetActive (true);
	}

	public void Cancel() {
		RewardedAddPannel.SetActive (false);
		GameOverPannel.SetActive (true);
	}
}
