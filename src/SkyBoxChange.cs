/*
 * On start, enables this object's renderer and assigns the Texture material as its shared
 * material.
 */
using UnityEngine;

public class SkyBoxChange : MonoBehaviour {

	public Material Texture;
	private Renderer rend;

	// Use this for initialization
	void Start () {
		rend = GetComponent<Renderer>();
		rend.enabled = true;
		rend.sharedMaterial = Texture;
	}
	

}
