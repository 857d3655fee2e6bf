using UnityEngine;

public class TrafficPaths : MonoBehaviour {

	public Transform[] nodes;


	// Use this for initialization
	void Start () {
	
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// id must lie in 0 to nodes.Length - 1; otherwise the array access throws.
	/// </summary>
	public Vector3 GetNodepos(int id){

		return nodes [id].position;

	}
}
