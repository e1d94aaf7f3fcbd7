using UnityEngine;

public class carSwing : MonoBehaviour {
    public static bool isswing;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        // Clamp of the constant always yields 0.2, a fixed 0.2 degrees per frame.
        transform.Rotate(new Vector3(Mathf.Clamp(0.2f, 0, 100), 0, 0));
	}
}
