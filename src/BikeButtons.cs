/*
 * Plays bike and rider stunt animations from button calls, and shows the rewarded-ad panel one
 * second after any script raises the static BikeDeath flag.
 */
using UnityEngine;

public class BikeButtons : MonoBehaviour
{
    public GameObject RewardedAddPannel;
    public static bool BikeDeath;
    public GameObject Biker;
    public GameObject BikerMan;
    public GameObject BikerMan2;
    public GameObject FrontWheelAnim;

    // Use this for initialization
    void Start()
    {
        // BikeDeath is static and outlives scene loads, so it is cleared here to drop a leftover
        // death.
        BikeDeath = false;
    }
    public void FrontWheel()
    {
        Biker.GetComponent<Animation>().Play("BikeAnim");
        BikerMan.GetComponent<Animation>().Play("BikerFrontJump");
    }
    public void Jump()
    {
        BikerMan2.GetComponent<Animation>().Play("BikeJump");
        BikerMan.GetComponent<Animation>().Play("BikerFrontJump");
    }
    public void BackWheel()
    {
        Biker.GetComponent<Animation>().Play("BikeBackAnim");
        BikerMan.GetComponent<Animation>().Play("BikerFrontJump");
    }
    void Update()
    {
        if (BikeDeath)
        {
            // Clearing the flag in the same frame means one death schedules a single panel
            // display.
            Invoke("t2", 1f);
            BikeDeath = false;
        }
    }
    void t2()
    {
        RewardedAddPannel.SetActive(true);
    }
}
