using UnityEngine;

/// <summary>
/// Eases the camera toward the current one of its points; LerpNext moves on to the next, staying on the last.
/// </summary>
public class lerp_cam_main : MonoBehaviour {
	public static lerp_cam_main Instance;
	public Transform[] points;
	public float speed;
	int current;

	void Awake () {
		Instance = this;
	}

	void Update () {
		transform.position = Vector3.Lerp (transform.position, points [current].position, Time.deltaTime * speed);
		transform.rotation = Quaternion.Lerp (transform.rotation, points [current].rotation, Time.deltaTime * speed);
	}

	public void LerpNext () {
		if (current < points.Length - 1) {
			current++;
		}
	}
}
