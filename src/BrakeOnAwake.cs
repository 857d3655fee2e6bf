/*
 * After Brake is called, sets the handbrake input on Bike every frame until t1 disarms it two
 * seconds later, skipping any frame in which this object is being pressed through the UI pointer
 * events.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class BrakeOnAwake : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    bool pressing;
    public GameObject Bike;
    bool Brake1;
    public void OnPointerDown(PointerEventData eventData)
    {
        pressing = true;
    }
    public void OnPointerUp(PointerEventData eventData)
    {
        pressing = false;
    }
    public void Brake()
    {
        Brake1 = true;
    }
    void Update()
    {
        if (Brake1)
        {
            if (pressing)
            {
            }
            else
            {
                Bike.GetComponent<RCCCarControllerV2>().handbrakeInput = 1;
                // The guard stops each frame from queuing another reset, so t1 runs two seconds
                // after the first unpressed frame.
                if (!IsInvoking("t1"))
                    Invoke("t1", 2f);
            }
        }
    }
    void t1()
    {
        Brake1 = false;
    }
}
