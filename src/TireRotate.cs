using UnityEngine;

public class TireRotate : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Rotates 100 degrees per frame around X, independent of frame time, because only the zero
		// Z term is scaled.
		transform.Rotate (new Vector3 (100,0,0*Time.deltaTime));
	}
}
