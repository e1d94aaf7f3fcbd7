/*
 * Runs the scripted plane-and-train events for two levels. In level 4, touching a "chainPoint"
 * trigger pauses time. It then turns that object from hoMove path motion into a flyable Standard
 * Assets aeroplane, and swaps the player's camera and controls for the plane's, until No_tilt
 * resumes time. In level 5, holding the brake (OnPress) makes Update slow the train's hoMove and
 * mirror its speed on the engine meter. At zero it stops the train, resizes the player's capsule
 * and schedules the plane blast, door push and camera change. Contact with the train shows the
 * brake button, and losing contact cancels braking.
 */
using UnityEngine;

public class PlaneStop : MonoBehaviour
{
    public GameObject planeLandingPoint ;
    public GameObject Dummyplane;
    public GameObject Aeroplanecam;
    public GameObject engineBtn;
    public GameObject playerCam;
    public GameObject player;
    public GameObject trackpad;
    public GameObject rings;
    public GameObject planeAttachPlane;
    public GameObject Train;
    /// <summary>
    /// Static, so it is shared by every instance; set by OnPress and cleared by OnRelease or when
    /// contact with the train ends.
    /// </summary>
    public static bool isSpeed;
    /// <summary>
    /// Start sets this to 30, and Update overwrites it with the reduced speed on each braking frame
    /// before passing it back to the train.
    /// </summary>
    public float trainSpeed;
    public GameObject engineSpeedImg;
    public UnityEngine.UI.Image engineMeter;
    public GameObject trainStopParticle;
    public GameObject firePlan;
    public GameObject blastCam;
    public GameObject PeopleCam;
    public GameObject Fallpeople;
    public GameObject Flyman;
    public GameObject dummyFlyMan;
	public GameObject Btn;
    public bool isAttach;
    public GameObject trainFront;
    public GameObject GpsArrow;
    public Animator anim;
    /// <summary>
    /// Assigned in Start, so it refers to whichever instance ran Start last.
    /// </summary>
    public static PlaneStop ins;
    private bool isplay;
    public bool isstop;
    public GameObject TiltImg;
    public GameObject Tiltcam;
    public GameObject gun1, gun2, gun3, gun4;
    public GameObject PlaneArrow;
    public GameObject playerjoyStick;
    public GameObject PlaneJoyStick;
    // Use this for initialization
    void Start()
    {
        trainSpeed = 30;
        ins = this;
        // Replaces any Animator assigned in the Inspector with the one on this object, or null if
        // there is none.
        anim = GetComponent<Animator>();
        // Static fields keep their value across scene loads, so the flag is reset here to stop a
        // new scene from starting already braking.
        isSpeed = false;
        isAttach = false;
        isplay = false;
        isstop = false;
    }
    // Update is called once per frame
    void Update()
    {

        // Braking only happens in level 5; in every other level Update has no effect.
        if (mainmenu.tempLevel == 5)
        {
            if (isSpeed)
            {

                // Once speed reaches zero or below, the else branch clears isSpeed, so its Invoke
                // calls are queued once.
                if (Train.GetComponent<hoMove>().speed > 0)
                {
                   
					print("yehh cheazzz");
                    trainStopParticle.SetActive(true);
                    // Speed drops by 8 units per second of frame time. At 60 fps that is about
                    // 0.133 per frame, so braking from 30 to 0 takes about 3.75 s of holding. The
                    // last step can go below zero, which sends the next frame to the else branch.
                    trainSpeed = Train.GetComponent<hoMove>().speed - (Time.deltaTime * 8);
					print ( trainSpeed+"train speed minus");
                    Train.GetComponent<hoMove>().ChangeSpeed(trainSpeed);

                    // Example: speed 20 falls in the 21 to 18 band, giving a fill of 0.7. A value
                    // between bands, such as 26.5 or 0.5, matches no branch and keeps the fill
                    // from the previous frame.
                    if (Train.GetComponent<hoMove>().speed <= 30 && Train.GetComponent<hoMove>().speed >= 27)
                    {
                        engineSpeedImg.GetComponent<UnityEngine.UI.Image>().fillAmount = 0.9f;
                    }
                    else if ((Train.GetComponent<hoMove>().speed) <= 26 && (Train.GetComponent<hoMove>().speed) >= 22)
                    {
                        engineSpeedImg.GetComponent<UnityEngine.UI.Image>().fillAmount = 0.8f;
                    }
                    else if ((Train.GetComponent<hoMove>().speed) <= 21 && (Train.GetComponent<hoMove>().speed) >= 18)
                    {
                        engineSpeedImg.GetComponent<UnityEngine.UI.Image>().fillAmount = 0.7f;
                    }
                    else if ((Train.GetComponent<hoMove>().speed) <= 17 && (Train.GetComponent<hoMove>().speed) >= 13)
                    {
                        engineSpeedImg.GetComponent<UnityEngine.UI.Image>().fillAmount = 0.6f;
                    }
                    else if ((Train.GetComponent<hoMove>().speed) <= 12 && (Train.GetComponent<hoMove>().speed) >= 9)
                    {
                        engineSpeedImg.GetComponent<UnityEngine.UI.Image>().fillAmount = 0.5f;
                    }
                    else if ((Train.GetComponent<hoMove>().speed) <= 8 && (Train.GetComponent<hoMove>().speed) >= 5)
                    {
                        engineSpeedImg.GetComponent<UnityEngine.UI.Image>().fillAmount = 0.4f;
                    }
                    else if ((Train.GetComponent<hoMove>().speed) <= 4 && (Train.GetComponent<hoMove>().speed) >= 3)
                    {
                        engineSpeedImg.GetComponent<UnityEngine.UI.Image>().fillAmount = 0.3f;
                    }
                    else if ((Train.GetComponent<hoMove>().speed) <= 2 && (Train.GetComponent<hoMove>().speed) >= 1)
                    {
                        engineSpeedImg.GetComponent<UnityEngine.UI.Image>().fillAmount = 0.2f;
                    }
                }
                else
                {
                    isSpeed = false;
                        engineSpeedImg.GetComponent<UnityEngine.UI.Image>().fillAmount = 0f;
                    // Stop runs only once the train's speed has reached zero or below.
                    Train.GetComponent<hoMove>().Stop();
                    engineSpeedImg.SetActive(false);   
                    trainFront.SetActive(false);
                    // Each line finds the "player"-tagged object again by tag; if none exists,
                    // GetComponent is called on null and throws. The center is a Vector3 struct,
                    // so it is copied, edited and assigned back.
                    Vector3 center = GameObject.FindGameObjectWithTag("player").GetComponent<CapsuleCollider>().center;
                    center.y = 0.82f;
                    GameObject.FindGameObjectWithTag("player").GetComponent<CapsuleCollider>().center = center;
                    GameObject.FindGameObjectWithTag("player").GetComponent<CapsuleCollider>().radius = 0.28f;
                    GameObject.FindGameObjectWithTag("player").GetComponent<CapsuleCollider>().height = 1.74f;
                    Btn.SetActive(false);
                    dummyFlyMan.SetActive(false);
                    // Timeline after the stop: fire at 2 s, door impulse at 5 s, blast camera off
                    // and falling people on at 7 s. Invoke delays follow Time.timeScale.
                    Invoke("Blastplane",2f);
                    Invoke("DoorForce",5f);
                    Invoke("BlastplaneCam", 7f);
                }
            }
        }

    }

    void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "diepeople")
        {

        }

        else if (other.gameObject.tag == "chainPoint")
        {
            print ( "plane Hit");

            if (mainmenu.tempLevel == 4)
            {

                // A time scale of zero freezes physics and Invoke timers but not Update; only
                // No_tilt sets it back to 1.
                Time.timeScale = 0f;

                TiltImg.SetActive(true);
                PlaneArrow.SetActive(true);
                playerjoyStick.SetActive(false);
                PlaneJoyStick.SetActive(true);
                // "other" is the chainPoint object. It must carry hoMove, a Rigidbody and every
                // aeroplane component listed, or the first missing one throws and the later steps
                // never run.
                other.GetComponent<hoMove>().Stop();
                other.GetComponent<Rigidbody>().useGravity =true;
                other.GetComponent<UnityStandardAssets.Vehicles.Aeroplane.AeroplaneController>().enabled = true;
                other.GetComponent<UnityStandardAssets.Vehicles.Aeroplane.AeroplaneControlSurfaceAnimator>().enabled = true;
                other.GetComponent<UnityStandardAssets.Vehicles.Aeroplane.AeroplaneAudio>().enabled = true;
                other.GetComponent<UnityStandardAssets.Vehicles.Aeroplane.AeroplanePropellerAnimator>().enabled = true;
                other.GetComponent<UnityStandardAssets.Vehicles.Aeroplane.AeroplanePropellerAnimator>().enabled = true;
                other.GetComponent<UnityStandardAssets.Utility.ObjectResetter>().enabled = true;
                other.GetComponent<UnityStandardAssets.Vehicles.Aeroplane.AeroplaneUserControl4Axis>().enabled = true;
                other.GetComponent<Animator>().enabled = true;
                other.GetComponent<UnityStandardAssets.Vehicles.Aeroplane.LandingGear>().enabled = true;

                Aeroplanecam.SetActive(true);
                // gameController.ins.btns must hold at least two entries.
                gameController.ins.btns[0].SetActive(false);
                gameController.ins.btns[1].SetActive(false);
                engineBtn.SetActive(true);
                playerCam.SetActive(false);
                player.SetActive(false);
                trackpad.SetActive(false);
                rings.SetActive(true);
                planeAttachPlane.SetActive(true);

            }

        }
        else if (other.gameObject.tag == "train")
        {
            // Entering a train trigger marks the level as won at once, the same as winn.
            gameController.ins.iswin = true;

        }
        else if (other.gameObject.tag == "gunActive")
        {

            gun1.SetActive(true);
            gun2.SetActive(true);
            gun3.SetActive(true);
            gun4.SetActive(true);
        }
    }
    void OnTriggerExit(Collider other)
	{
		// Leaving the gunActive zone hides the GPS arrow; the guns that were turned on when
		// entering it stay active.
		if (other.gameObject.tag == "gunActive") 
		{
			
			GpsArrow.SetActive (false);
		}
	}

    void OnCollisionEnter(Collision col)
    {
    }
    void OnCollisionStay(Collision col)
    {
        // Runs on every physics step while touching. The button and dummy flyer therefore turn
        // back on even after the stop branch in Update hid them, as long as contact continues.
        if (col.gameObject.tag == "train")
        {


			dummyFlyMan.SetActive(true);
			Btn.SetActive(true);


        }
    }
    void OnCollisionExit(Collision col)
    {
        if (col.gameObject.tag == "train")
        {
			
            print ("no colide");
           

            // Braking stops when contact ends, even if the button is still held; a new OnPress
            // sets the flag again.
            isSpeed = false;

        }
    }

    public void winn()
    {
        gameController.ins.iswin = true;
    }

    public void destroy_()
    {
    }

    public void  Blastplane()
    {
        firePlan.SetActive(true);
    }

      public void BlastplaneCam()
    {
        blastCam.SetActive(false);
        Fallpeople.SetActive(true);
    }

    public void plople_cam()
    {

        PeopleCam.SetActive(false);
    }

      public void DoorForce()
    {
        // The door needs the "plandoor" tag and a Rigidbody. It gets a one-unit impulse torque
        // about its local x axis and a one-unit impulse along world forward, since AddForce works
        // in world space.
        GameObject.FindGameObjectWithTag("plandoor").GetComponent<Rigidbody>().AddRelativeTorque(Vector3.right , ForceMode.Impulse );
        GameObject.FindGameObjectWithTag("plandoor").GetComponent<Rigidbody>().AddForce(Vector3.forward , ForceMode.Impulse);
    }


   /// <summary>
   /// Ends the pause set by the level 4 chainPoint trigger and hides the tilt image.
   /// </summary>
   public void No_tilt()
   {
       TiltImg.SetActive(false);
       Time.timeScale = 1f;
   }

   /// <summary>
   /// OnPress and OnRelease set the static flag that Update checks, so braking lasts only while the
   /// control is held.
   /// </summary>
   public void OnPress()
   {
       isSpeed = true;
   }
   
   public void OnRelease()
   {
       isSpeed = false;
   }
}
