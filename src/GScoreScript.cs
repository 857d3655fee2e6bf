/*
 * Shows the integer stored under "CPUR" in FullScore, re-read every frame; a missing key shows 0.
 */
using UnityEngine;
using UnityEngine.UI;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.OurUtils;

public class GScoreScript : MonoBehaviour {

    public Text FullScore;
    void Start () {
        
    }
    
    // Update is called once per frame
    void Update () {
        FullScore.text = "" + PlayerPrefs.GetInt("CPUR");
    }
}
