/*
 * When an object tagged Player enters the trigger, starts the glass animator, enables this
 * object's sound and turns the particle emitter on for half a second.
 */
using UnityEngine;

public class TriggerGlassBrake : MonoBehaviour {

	public GameObject Glass;
	public GameObject Glass2;

	void OnTriggerEnter(Collider Col){
		
		if (Col.gameObject.tag == "Player")
			{
			Glass.GetComponent<Animator>().enabled = true;
			GetComponent<AudioSource>().enabled = true;
			Glass2.GetComponent<MeshParticleEmitter>().enabled = true;



			Invoke("t1", 0.5f);	
		}
	}
	void t1 () {
		Glass2.GetComponent<MeshParticleEmitter>().enabled = false;
	}
}
