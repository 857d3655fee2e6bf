/*
 * A continue checkpoint with no ad step: the "Player"-tagged collider entering freezes the bike,
 * hides its camera and shows the panel, whose Continue and Cancel choose between respawning and
 * the game-over panel.
 */
using UnityEngine;
using UnityEngine.UI;


public class Level5Point3 : MonoBehaviour
    {

    public GameObject GameOverPannel;
    public GameObject Bike;
    public Transform Bike1;
    public GameObject BikeCamera;

    public GameObject RewardedAddPannel;
    public GameObject SkipTimer;

    private void OnTriggerEnter(Collider col)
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
        ButtonsCode.BikeCameraSoundOff = false;
        ButtonsCode.BikeCameraSoundOn = true;
        SkipTimer.GetComponent<SkipTimer>().Seconds = 8;
        BikeButtons.BikeDeath = false;
        RewardedAddPannel.SetActive(false);
        // No ad is requested, so flags, timer, position and control are all restored within this
        // one call, the bike facing 180 degrees.
        Bike1.transform.position = new Vector3(129.73f, 503.97f, -1545.335f);
        Bike1.localEulerAngles = new Vector3(0, 180f, 0);
        Bike.GetComponent<RCCCarControllerV2>().enabled = true;
        BikeCamera.SetActive(true);
        }

    public void Cancel()
    {
        RewardedAddPannel.SetActive(false);
        GameOverPannel.SetActive(true);
    }
}
