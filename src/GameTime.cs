using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Race clock. Counts Seconds up by one per elapsed second while timestop is true. TrafficLightCode
/// sets it true when the controls come on; the pause and the finish line set it false.
/// </summary>
public class GameTime : MonoBehaviour {
    public Text TimeR;
    public float at;
    public static bool timestop = false;
    public int Seconds = 0;

    void Start() {
        // timestop is static, so a clock left running by the last race would count through level
        // selection; the countdown starts it again.
        timestop = false;
    }
    void Update() {
        // Only running time is counted, and the fraction past a second is kept for the next one.
        if (timestop == true) {
            at += Time.deltaTime;
            if (at >= 1) {
                Seconds++;
                at -= 1;
            }
        }
        TimeR.text = formateTime();
    }

    string formateTime() {
        return Seconds.ToString("D2");
    }
}
