/*
 * Pauses the ride when an object tagged "Player" enters this trigger: the bike's
 * RCCCarControllerV2 is disabled, the bike camera is hidden and the rewarded-ad panel opens.
 * Continue moves the bike to a fixed respawn point facing 180 degrees, resets the skip timer to 8,
 * clears BikeDeath and restores control. Unlike the GameOverLevel1 classes, it shows no ad. Cancel
 * replaces the panel with the game-over panel.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.OurUtils;

public class Damage360Bike : MonoBehaviour {

    public GameObject GameOverPannel,Bike;
    public Transform Bike1;
    public GameObject BikeCamera,RewardedAddPannel;
    public GameObject SkipTimer;

    void OnTriggerEnter(Collider col) {
        if (col.gameObject.tag == "Player") {
            ButtonsCode.BikeCameraSoundOff = true;
            Bike.GetComponent<RCCCarControllerV2>().enabled = false;
            BikeCamera.SetActive(false);
            RewardedAddPannel.SetActive(true);
        }
    }
    public void Continue() {
        ButtonsCode.BikeCameraSoundOff = false;
        ButtonsCode.BikeCameraSoundOn = true;
        SkipTimer.GetComponent<SkipTimer>().Seconds = 8;
        BikeButtons.BikeDeath = false;
        RewardedAddPannel.SetActive(false);
        Bike1.transform.position = new Vector3(129.5484f, 495.2555f, -1357.074f);
        Bike1.localEulerAngles = new Vector3(0f, 180f, 0f);
        Bike.GetComponent<RCCCarControllerV2>().enabled = true;
        BikeCamera.SetActive(true);
    }
    public void Cancel() {
        RewardedAddPannel.SetActive(false);
        GameOverPannel.SetActive(true);
    }
}
