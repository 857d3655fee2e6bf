using UnityEngine;

public class ContinueAgain : MonoBehaviour {
    public GameObject GameOverTimer;
	// Use this for initialization
	void Start ()
    {
	}

    // Update is called once per frame
    void Update()
    {
        // Queues another t1 call every frame; the first runs eight seconds in.
        Invoke("t1", 8f);
    }

    void t1()
    {
        GameOverTimer.SetActive(true);
    }
}
