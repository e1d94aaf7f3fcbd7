using UnityEngine;

/// <summary>
/// Snaps Car to Point's position and rotation every frame so it follows it rigidly.
/// </summary>
public class chainAttach : MonoBehaviour {
    public GameObject Car;
    public GameObject Point;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        Car.transform.position = Point.transform.position;
        Car.transform.rotation = Point.transform.rotation;
	}
}
