/*
 * Ends a level when the Player collider enters this trigger. It hides the driving HUD, switches to
 * the end camera and plays the rider's waveHand animation. After 1 second it freezes the bike, and
 * after 5 seconds it shows the rate-us or level-complete panel. No ads are shown here.
 */
using Admob = admob.Admob;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class LevelCompleteTrigger2 : MonoBehaviour
{
    public GameObject FireAnim;
    public GameObject Bike;
    public GameObject BikerAnim;
    public GameObject BikeCamera;
    public GameObject EndCamera;
    public GameObject LevelComplete;
    public GameObject RateUs;
    public GameObject Gas;
    public GameObject Brake;
    public GameObject FrontWheeling;
    public GameObject BackWheeling;
    public GameObject Time;
    public GameObject FScore;
    public GameObject Pause;
    public GameObject GScore;
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            GameTime.timestop = false;
            FireAnim.SetActive(true);
            Bike.GetComponent<RCCCarControllerV2>().enabled = false;
            BikeCamera.SetActive(false);
            EndCamera.SetActive(true);
            BikerAnim.GetComponent<Animation>().Play("waveHand");

            Gas.SetActive(false);
            Brake.SetActive(false);
            Gas.GetComponent<Image>().enabled = false;
            Brake.GetComponent<Image>().enabled = false;
            FrontWheeling.SetActive(false);
            BackWheeling.SetActive(false);
            Time.SetActive(false);
            FScore.SetActive(false);
            Pause.SetActive(false);
            GScore.SetActive(false);
            Invoke("t1", 5.0f);
            // The one-second delay lets the bike keep moving under physics briefly before t2 makes
            // its rigidbody kinematic.
            Invoke("t2", 1f);
        }
    }
    void t2()
    {
        Bike.GetComponent<Rigidbody>().isKinematic = true;
    }
    void t1()
    {
        // A missing RS key reads as 0, so the rate-us panel shows until RS is saved as 1.
        if(PlayerPrefs.GetInt("RS") != 1) { 
        RateUs.SetActive(true);
        }
        else
        {
            LevelComplete.SetActive(true);
        }
    }



}
