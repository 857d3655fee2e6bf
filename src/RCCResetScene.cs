/*
 * Reloads the current scene, by build index, when the R key is released.
 */
using UnityEngine;

public class RCCResetScene : MonoBehaviour {
	
	void Update () {
		
		if(Input.GetKeyUp(KeyCode.R)){
			Application.LoadLevel (Application.loadedLevel);
		}
		
	}
}
