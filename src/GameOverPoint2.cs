/*
 * When an object tagged "Player" enters this trigger, bike control and BikeCamera stop and
 * RewardedAddPannel appears. Continue puts the bike back at a fixed point and turns control on
 * again. Cancel swaps that panel for GameOverPannel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class GameOverPoint2 : MonoBehaviour
{
    public GameObject GameOverPannel;

    public GameObject Bike;
    public Transform Bike1;
    public GameObject BikeCamera;
    public GameObject RewardedAddPannel;
    public GameObject SkipTimer;

    void OnTriggerEnter(Collider col)
    {
        // Objects with any other tag pass through without effect.
        if (col.gameObject.tag == "Player")
        {
            ButtonsCode.BikeCameraSoundOff = true;
            Bike.GetComponent<RCCCarControllerV2>().enabled = false;
            BikeCamera.SetActive(false);
            RewardedAddPannel.SetActive(true);
        }
      
    }
    public void Continue()
    {
        ButtonsCode.BikeCameraSoundOff = false;
        ButtonsCode.BikeCameraSoundOn = true;
   
        SkipTimer.GetComponent<SkipTimer>().Seconds = 8;
        BikeButtons.BikeDeath = false;
        RewardedAddPannel.SetActive(false);
        // The bike always respawns at this same world position, turned 180 degrees about Y,
        // wherever it hit the trigger.
        Bike1.transform.position = new Vector3(129.8f, 512.7f, -1495.4f);
        Bike1.localEulerAngles = new Vector3(0, 180, 0);
        // Control and camera come back only after the bike has been moved, undoing what
        // OnTriggerEnter switched off.
        Bike.GetComponent<RCCCarControllerV2>().enabled = true;
        BikeCamera.SetActive(true);
       
       
    }
    public void Cancel()
    {
        RewardedAddPannel.SetActive(false);
        GameOverPannel.SetActive(true);
    }
}
