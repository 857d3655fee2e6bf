/*
 * Sets this object's renderer material from the biker chosen in PlayerPrefs, checking the choice
 * again every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChangeColorScript2 : MonoBehaviour {
 

	public Material[] Texture;
	Renderer rend; 
	// Use this for initialization
	void Start () {
		
     rend=GetComponent<Renderer>();
     rend.enabled=true;
     rend.sharedMaterial=Texture[0];
		
		
    }

	void Update () {
		// The first of Biker1 to Biker5 whose key is 1 wins, picking Texture index 0 to 4; if none
		// is 1 the last material stays, and Texture needs five entries.
		if(PlayerPrefs.GetInt("Biker1")==1){
				
           rend.sharedMaterial=Texture[0];
		}
		else if(PlayerPrefs.GetInt("Biker2")==1){
			rend.sharedMaterial=Texture[1];
		}
		else if(PlayerPrefs.GetInt("Biker3")==1){
			rend.sharedMaterial=Texture[2];
		}
		else if(PlayerPrefs.GetInt("Biker4")==1){
			rend.sharedMaterial=Texture[3];
		}
		else if(PlayerPrefs.GetInt("Biker5")==1){
			rend.sharedMaterial=Texture[4];
		}
	}
}
