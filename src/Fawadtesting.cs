/*
 * Counts passengers caught by a trigger and seats each one at a matching slot. OnTriggerEnter
 * stores a Pass_1-tagged object at Passengers[i] and increments i, so i is the number caught. Once
 * iscatch1 is on, Update seats Passengers[i-1] into Empty_pos[i-1]. It disables the passenger's
 * collider, first child and passengerFall, parents it to the slot, and makes its Rigidbody
 * kinematic without gravity. After the sixth catch, the controller's win flag is set three seconds
 * later.
 */
using UnityEngine;

public class Fawadtesting : MonoBehaviour {
	public GameObject[] Empty_pos;
	public GameObject[] Passengers;
	/// <summary>
	/// i is both the count of caught passengers and the next free index in Passengers; after the
	/// first catch it is 1.
	/// </summary>
	public int i;
	/// <summary>
	/// iscatch1 turns on seating in Update; iscatch2 is a 0.3 s lockout so one passenger touching
	/// twice is counted once; a passenger that touches within it is left uncaught.
	/// </summary>
	public bool iscatch1,iscatch2, iscatch3, iscatch4, iscatch5, iscatch6;
	public GameObject landingSafe;
	public GameObject arrow;
	// Use this for initialization
	void Start () {
		iscatch1 = false;
		iscatch2 = false;
		iscatch3 = false;
		iscatch4 = false;
		iscatch5 = false;
		iscatch6 = false;
	}
	
	// Update is called once per frame
	void Update () {
		// Only the latest catch is seated, and it is re-seated every frame; earlier ones stay put
		// because their parent, collider and physics changes persist. Example: after the third
		// touch i is 3, so Passengers[2] snaps to Empty_pos[2] each frame.
		if (iscatch1 == true){
			if (i == 1) {
				Passengers [0].GetComponent<BoxCollider> ().enabled = false;
				Passengers [0].transform.GetChild (0).gameObject.SetActive (false);
				Passengers [0].transform.parent = Empty_pos [0].transform;
				Passengers [0].transform.position = Empty_pos [0].transform.position;
				Passengers [0].transform.rotation = Empty_pos [0].transform.rotation;
				// Only the first catch hides the GPS arrow on PlaneStop.
				PlaneStop.ins.GpsArrow.SetActive (false);
				Passengers [0].GetComponent<Rigidbody> ().useGravity = false;
				Passengers [0].GetComponent<Rigidbody> ().isKinematic = true;
				Passengers [0].GetComponent<passengerFall> ().enabled = false;
			} 
			if (i == 2) {
				Passengers [1].GetComponent<BoxCollider> ().enabled = false;
				Passengers [1].transform.GetChild (0).gameObject.SetActive (false);
				Passengers [1].transform.parent = Empty_pos [1].transform;
				Passengers [1].transform.position = Empty_pos [1].transform.position;
				Passengers [1].transform.rotation = Empty_pos [1].transform.rotation;
				Passengers [1].GetComponent<Rigidbody> ().useGravity = false;
				Passengers [1].GetComponent<Rigidbody> ().isKinematic = true;
				Passengers [1].GetComponent<passengerFall> ().enabled = false;
			} 
			if (i == 3) {
				Passengers [2].GetComponent<BoxCollider> ().enabled = false;
				Passengers [2].transform.GetChild (0).gameObject.SetActive (false);
				Passengers [2].transform.parent = Empty_pos [2].transform;
				Passengers [2].transform.position = Empty_pos [2].transform.position;
				Passengers [2].transform.rotation = Empty_pos [2].transform.rotation;
				Passengers [2].GetComponent<Rigidbody> ().useGravity = false;
				Passengers [2].GetComponent<Rigidbody> ().isKinematic = true;
				Passengers [2].GetComponent<passengerFall> ().enabled = false;
			} 
			if (i == 4) {
				Passengers [3].GetComponent<BoxCollider> ().enabled = false;
				Passengers [3].transform.GetChild (0).gameObject.SetActive (false);
				Passengers [3].transform.parent = Empty_pos [3].transform;
				Passengers [3].transform.position = Empty_pos [3].transform.position;
				Passengers [3].transform.rotation = Empty_pos [3].transform.rotation;
				Passengers [3].GetComponent<Rigidbody> ().useGravity = false;
				Passengers [3].GetComponent<Rigidbody> ().isKinematic = true;
				Passengers [3].GetComponent<passengerFall> ().enabled = false;
			}
			if (i == 5) {
				Passengers [4].GetComponent<BoxCollider> ().enabled = false;
				Passengers [4].transform.GetChild (0).gameObject.SetActive (false);
				Passengers [4].transform.parent = Empty_pos [4].transform;
				Passengers [4].transform.position = Empty_pos [4].transform.position;
				Passengers [4].transform.rotation = Empty_pos [4].transform.rotation;
				Passengers [4].GetComponent<Rigidbody> ().useGravity = false;
				Passengers [4].GetComponent<Rigidbody> ().isKinematic = true;
				Passengers [4].GetComponent<passengerFall> ().enabled = false;
			}
			if (i == 6) {
				Passengers [5].GetComponent<BoxCollider> ().enabled = false;
				Passengers [5].transform.GetChild (0).gameObject.SetActive (false);
				Passengers [5].transform.parent = Empty_pos [5].transform;
				Passengers [5].transform.position = Empty_pos [5].transform.position;
				Passengers [5].transform.rotation = Empty_pos [5].transform.rotation;
				Passengers [5].GetComponent<Rigidbody> ().useGravity = false;
				Passengers [5].GetComponent<Rigidbody> ().isKinematic = true;
				Passengers [5].GetComponent<passengerFall> ().enabled = false;
			}
		}
	}
	public void OnTriggerEnter(Collider other){
		if (other.gameObject.tag == "Pass_1") {
			// iscatch1 is set on every Pass_1 touch, even one ignored by the lockout below.
			iscatch1 = true;
			if (iscatch2 == false) {
			// The touching object replaces whatever was assigned to this slot, so the array's
			// configured contents matter only until they are overwritten.
			Passengers[i]=other.gameObject;
			iscatch2 = true;
				i++;
				print (i+"catch add");
				// Reaching six catches schedules the win 3 s later.
				if (i >= 6) {
					Invoke ("winenable", 3);
				}
				Invoke ("addCancle", 0.3f);
			}
		}
	}
	public void addCancle(){
		iscatch2 = false;

	}
	void winenable(){
		gameController.ins.iswin = true;
	}
}
