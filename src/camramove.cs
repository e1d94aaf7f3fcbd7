using UnityEngine;

/// <summary>
/// Orbits target about the world up axis by rotationangle degrees each frame, so speed depends on
/// frame rate.
/// </summary>
public class camramove : MonoBehaviour {

    public Transform target;
    public float rotationangle;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        transform.RotateAround(target.position, Vector3.up , rotationangle);
	}
}
