using UnityEngine;

public class TireRotate : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Rotates 100 degrees per second around X, scaled by frame time.
		transform.Rotate (new Vector3 (100*Time.deltaTime,0,0));
	}
}
