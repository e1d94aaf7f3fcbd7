/*
 * Plays an opening car cutscene with timed Invoke calls, then hands control to gameplay when the
 * car reaches a hitPoint object. Start schedules four camera steps at 0, 5, 11 and 18 seconds,
 * each turning off the previous camera in cam and turning on the next. The trigger freezes the hit
 * object, and three seconds later mainCam switches to the main camera, GUI and map.
 */
using UnityEngine;

public class CarTrigger : MonoBehaviour {

	public GameObject Container,Car1,Car2,Civilian,MainCam,GUi,Map,particles;
	public static CarTrigger ins;
	public GameObject[] guiBtns;
	public GameObject skid;

	public GameObject[] cam;
	// Use this for initialization
	void Start () {
		ins = this;
		particles.SetActive (true);
		GUi.SetActive (false);
		Map.SetActive (false);
		Container = GameObject.Find ("RuntimePath (1)");
		Invoke ("cam_", 0);
		Invoke ("cam_1", 5);
		Invoke ("cam_2", 11);
		Invoke ("cam_3", 18);
		skid.GetComponent<Animator> ().SetBool ("isSkid", false);
	}

	// Update is called once per frame
	void Update () {
		if (gameController.ins.cutscene1 == false) {
			// CancelInvoke with no argument also drops mainCam, noimg, skid_mark and LerpNEXT1 if
			// they are pending, and it repeats every frame while cutscene1 stays false.
			CancelInvoke ();
		}
	}

	void OnTriggerEnter(Collider other){
		if (other.gameObject.tag == "hitPoint") 
		{
			print ("iskin");
			// Looks up the first object tagged hitPoint in the scene, which need not be other.
			GameObject.FindGameObjectWithTag ("hitPoint").GetComponent<Rigidbody> ().isKinematic = true;
			GameObject.FindGameObjectWithTag ("hitPoint").GetComponent<Animator> ().enabled = true;
			Invoke ("mainCam", 3);
			Container.gameObject.SetActive (false);
		}
	}
	public void swing(){
		carSwing.isswing = false;
	}
	public void mainCam(){
		cam [0].SetActive (false);
		cam [1].SetActive (false);
		MainCam.SetActive (true);
		GUi.SetActive (true);
		Map.SetActive (true);

		// The tutorial shows only while key tutorial15 is unset; writing 1 and saving keeps it
		// from showing on later runs.
		if (PlayerPrefs.GetInt("tutorial15",0) == 0) {
			gameController.ins.Tutorial[0].SetActive (true);
			Invoke ("noimg", 1.9f);
			PlayerPrefs.SetInt ("tutorial15", 1);
			PlayerPrefs.Save();
		}
	}
	public void noimg(){
		gameController.ins.Tutorial [0].SetActive (false);
		gameController.ins.Tutorial [1].SetActive (true);
	}
	public void LerpNEXT(){
		lerp_cam_main.Instance.LerpNext ();
		Invoke ("LerpNEXT1", 4f);
	}
	public void LerpNEXT1(){
		lerp_cam_main.Instance.LerpNext ();
	}
	public void cam_(){
		cam [0].SetActive (true);
	}
	public void cam_1(){
		cam [0].SetActive (false);
		cam [1].SetActive (true);
	}
	public void cam_2(){
		cam [1].SetActive (false);
		Civilian.SetActive (true);
		cam [2].SetActive (true);

		// Skid marks start 0.7 s into this shot, about 11.7 s after Start.
		Invoke ("skid_mark", 0.7f);
	}

	public void cam_3(){
		cam [2].SetActive (false);
		guiBtns [0].SetActive (true);
		guiBtns [1].SetActive (true);
		guiBtns [2].SetActive (true);
		gameController.ins.skipBtns [0].SetActive (false);
	}


	public void skid_mark(){

		skid.GetComponent<Animator> ().SetBool ("isSkid", true);
	}
}
