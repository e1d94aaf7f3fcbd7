/*
 * Reacts to what this object touches, chosen by the other collider's tag, in a level with an
 * eagle, a plane and a building. An eagle hit stops and kills the eagle and starts the plane fire
 * at 2.5 s. If cutscene4 is on, it also turns on a cutscene camera at 2.5 s, and camOff restores
 * the map, GUI and buttons at 8.5 s. Hitting a building or water fails the level, and the landing
 * tags swap plane and camera objects.
 */
using UnityEngine;

public class Lvl4Tri : MonoBehaviour {
	public GameObject planeFire,BuildingFire,lvl4Cam,lvl4Cam2,Ring2,planeCam,PlaneLook,bomb,EagleCam,aeroplane,Dummyplane;
	public AudioSource au;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other){
		if (other.gameObject.tag == "eagle") {
			print ("Eagleeee");
			// Acts on the first object tagged eagle, looked up again on each call, rather than on
			// other.
			GameObject.FindGameObjectWithTag ("eagle").GetComponent <hoMove>().Stop();
			GameObject.FindGameObjectWithTag ("eagle").GetComponent<Animation>().Play("deathGoToFallNormal",PlayMode.StopAll);
			EagleCam.SetActive (false);
			Invoke ("fire_",2.5f);
			if (gameController.ins.cutscene4 == true) {
				Invoke ("camSwitch", 2.5f);
			}
			Invoke ("camOff", 8.5f);
		} else if (other.gameObject.tag == "build") {
			Invoke ("buildFire", 1);
			Invoke ("fail", 1);
		
		} else if (other.gameObject.tag == "planeLand") {
			aeroplane.SetActive (false);
			Dummyplane.SetActive (true);
		} else if(other.gameObject.tag == "water"){
			gameController.ins.isLevelFail = true;
		}
		else if (other.gameObject.tag == "land") {
			planeCam.SetActive (false);
			PlaneLook.SetActive (true);
		}
	}
	public void  camSwitch(){
		lvl4Cam.SetActive (true);
	}
	public void fire_(){
		planeFire.SetActive (true);
	}
	public void camOff(){
		lvl4Cam.SetActive (false);
		lvl4Cam2.SetActive (false);
		gameController.ins.map.SetActive (true);
		gameController.ins.Gui.SetActive (true);
		gameController.ins.btns [0].SetActive (true);
		gameController.ins.btns [1].SetActive (true);
		gameController.ins.btns [2].SetActive (true);
		gameController.ins.skipBtns [3].SetActive (false);
	}
	public void buildFire(){
		BuildingFire.SetActive (true);
	}
	public void fail(){
		gameController.ins.isLevelFail = true;
	}
	public void win(){
		gameController.ins.iswin = true;
	}
	public void Ring_Off(){
		Ring2.SetActive (false);
	}
}
