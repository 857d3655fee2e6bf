using UnityEngine;

public class BikeMoveScript : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // The distance is scaled by deltaTime, so the object moves 10 units per second along its
        // local Y axis at any frame rate.
        transform.Translate(0, 10 * Time.deltaTime, 0);
    }
}
