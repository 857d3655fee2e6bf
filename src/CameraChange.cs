/*
 * Cycles three camera objects on each CameraButton press: bike view, then back-tyre view, then
 * back view, then bike view again.
 */
using UnityEngine;

public class CameraChange : MonoBehaviour {
    public GameObject BikeCamera;
    public GameObject BackCamera;
    public GameObject BackTyreCamera;
    /// <summary>
    /// Step counter holding 0, 1 or 2; each branch turns off only the camera the previous step
    /// enabled, so the cycle expects BikeCamera alone active at start.
    /// </summary>
    int count = 0;
	// Use this for initialization
	void Start () {
	
	}
	public void CameraButton()
    {
        if (count == 0)
        {
            BackTyreCamera.SetActive(true);
            BikeCamera.SetActive(false);
            count++;
        }
        else if(count == 1)
        {
           
            BackTyreCamera.SetActive(false);
            BackCamera.SetActive(true);
            count++;
        }
        else if (count == 2)
        {
           
            BackCamera.SetActive(false);
            BikeCamera.SetActive(true);
            count = 0;
        }
    }
	// Update is called once per frame
	void Update () {
	
	}
}
