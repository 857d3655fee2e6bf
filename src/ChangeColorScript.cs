/*
 * Each frame, sets this object's renderer material from saved Bike1 to Bike5 flags, starting with
 * Texture[0].
 */
using UnityEngine;

public class ChangeColorScript : MonoBehaviour {
    public Material[] Texture;
    Renderer rend;
    void Start () { rend=GetComponent<Renderer>(); rend.enabled=true; rend.sharedMaterial=Texture[0]; }
    void Update () {
        // The first flag found equal to 1, checked from Bike1 to Bike5, picks the material; if
        // none is 1, the last material stays.
        if(PlayerPrefs.GetInt("Bike1")==1){rend.sharedMaterial=Texture[0];}
        else if(PlayerPrefs.GetInt("Bike2")==1){rend.sharedMaterial=Texture[1];}
        else if(PlayerPrefs.GetInt("Bike3")==1){rend.sharedMaterial=Texture[2];}
        else if(PlayerPrefs.GetInt("Bike4")==1){rend.sharedMaterial=Texture[3];}
        else if(PlayerPrefs.GetInt("Bike5")==1){rend.sharedMaterial=Texture[4];}
    }
}
