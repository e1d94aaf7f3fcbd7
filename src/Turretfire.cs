/*
 * Each physics step, the turret turns smoothly toward the object tagged Player, which is found
 * once at start. It raycasts toward that object to check line of sight. It fires its launcher when
 * the target is within Range, visible, roughly ahead and at least delay seconds past the last
 * shot.
 */
using UnityEngine;

public class Turretfire : MonoBehaviour {

    GameObject target;
    public int Range;
    public WeaponLauncher weapon;
    public float delay;
    float lastShotTime;
    bool fire;


    // Use this for initialization
    void Start () {
        // Starting the cooldown here makes the first shot wait delay seconds.
        lastShotTime = Time.time;
        target = GameObject.FindGameObjectWithTag("Player");
    }

    void FixedUpdate () {
        if (target)
        {
            Quaternion rotation = Quaternion.LookRotation(target.transform.position - transform.position);
            // FixedUpdate reads the fixed step as deltaTime, so a 0.02 s step gives a factor of
            // 0.1, covering 10% of the remaining turn per step.
            transform.rotation = Quaternion.Lerp(transform.rotation, rotation, Time.deltaTime * 5);

            float dist = Vector3.Distance(transform.position, target.transform.position);


            RaycastHit rh;
            Vector3 direction = (target.transform.position - transform.position).normalized;
          
            if (Physics.Raycast(transform.position, direction, out rh))
            {
                Debug.DrawLine(transform.position, rh.point, Color.green);
                if(rh.collider.tag =="Player" )
                {
                    fire = true;                   
                }
                else
                {
                    fire = false;
                }
            
            
            }
            // If the ray hits nothing, fire keeps its value from the previous step.
            if (dist < Range && fire)
            {
                // Both vectors are unit length, so this is the cosine of the angle between them,
                // and 0.9 means within about 26 degrees.
                float angle = Vector3.Dot(direction, transform.forward);


                if (angle > 0.9f) // indicates When player is inside the cone of the turret
                {
                    // With delay 2 and a last shot at 10, firing resumes once Time.time reaches
                    // 12.
                    if (!weapon || lastShotTime + delay > Time.time)
                    {
                        return;
                    }

                    weapon.Shoot();
                    lastShotTime = Time.time;
                }
            }
        }


            
	}
}
