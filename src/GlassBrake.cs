/*
 * When a "Player"-tagged collider enters the trigger, enables the particle emitter and audio
 * source; t1 disables the emitter 0.5 seconds later.
 */
using UnityEngine;

public class GlassBrake : MonoBehaviour {

	void OnTriggerEnter(Collider col){
				if (col.gameObject.tag == "Player") {
						GetComponent<MeshParticleEmitter> ().enabled = true;
						GetComponent<AudioSource> ().enabled = true;
						Invoke ("t1", 0.5f);
				}
		}
	void t1(){
				GetComponent<MeshParticleEmitter> ().enabled = false;
		}

	// Update is called once per frame
	void Update () {
	
	}
}
