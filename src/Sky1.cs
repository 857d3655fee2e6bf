using UnityEngine;

public class Sky1 : MonoBehaviour {
	public Material city;

	// Use this for initialization
	void Start () {

		// Sets the scene-wide skybox once, when this object starts.
		RenderSettings.skybox = city;
	}
	
	// Update is called once per frame
	void Update () {
	}
}
