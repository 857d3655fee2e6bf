/*
 * Counts Seconds down by one for each second of accumulated frame time while the static timestop
 * flag is true, and shows it as two digits. When Seconds reaches 0, GameOver is activated.
 */
using UnityEngine;
using UnityEngine.UI;

public class SkipTimer : MonoBehaviour {
    public Text TimeR;
    public float at;
    float differences;
    public static bool timestop = false;
    public int Seconds = 8;
    public GameObject GameOver;
    public bool showgui;
    public static bool OnlyOnce;

    void Start() {
        Time.timeScale = 1;
        timestop = true;
    }
    void Update() {
        TimeR.text = formateTime();
        at += Time.deltaTime;
        // Example: frames totalling 1.1 s decrement Seconds once, and resetting at to 0 discards
        // the extra 0.1 s.
        if (at >= 1 && timestop == true) {
            TimeR.text = formateTime();
            Seconds--;
            at = 0;
        }
        if (Seconds == 0) {
            GameOver.SetActive(true);
            timestop = false;
        }
    }

    string formateTime() {
        return Seconds.ToString("D2");
    }
}
