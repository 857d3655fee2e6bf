/*
 * Mid-level checkpoint without ads. A Player collider entering the trigger freezes the bike and
 * shows the continue panel. Continue respawns the bike at a fixed position and restores controls,
 * and Cancel swaps that panel for game over.
 */
using Admob = admob.Admob;
using UnityEngine;
using UnityEngine.Advertisements;

public class Level7Point1 : MonoBehaviour
{
	public GameObject GameOverPannel;
    public GameObject Bike;
    public Transform Bike1;
    public GameObject BikeCamera;
    public GameObject RewardedAddPannel;
    public GameObject SkipTimer;
    void OnTriggerEnter(Collider col)
    {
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
        // These static flags are shared with other scripts. Here they are reset before the bike is
        // moved and its controller re-enabled.
        ButtonsCode.BikeCameraSoundOff = false;
        ButtonsCode.BikeCameraSoundOn = true;
        SkipTimer.GetComponent<SkipTimer>().Seconds = 8;
        BikeButtons.BikeDeath = false;
        RewardedAddPannel.SetActive(false);
        Bike1.transform.position = new Vector3(129.84f, 503.9729f, -1315.697f);
        Bike1.localEulerAngles = new Vector3(0, 180, 0);
        Bike.GetComponent<RCCCarControllerV2> ().enabled = true;
        BikeCamera.SetActive(true);
    }
    public void Cancel()
    {
        RewardedAddPannel.SetActive(false);
        GameOverPannel.SetActive(true);
    }
}
