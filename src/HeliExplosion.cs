/*
 * Breaks a helicopter apart when the static isblast flag is set, then fails the level. Update
 * gives child 0 a Rigidbody of mass 100 and gives children 0 to 12 BoxColliders. Blasting runs 0.1
 * s later to push nearby bodies, and LevelFail follows at 1.5 s.
 */
using UnityEngine;

public class HeliExplosion : MonoBehaviour {

	public float radius;
	public float power;
	public GameObject particle;
	/// <summary>
	/// Being static, the flag is shared by every HeliExplosion, and the first one whose Update sees
	/// it true clears it for the others.
	/// </summary>
	public static bool isblast;
	// Use this for initialization
	void Start () {
		isblast = false;
	}
	
	// Update is called once per frame
	void Update () {
		// isblast is cleared here, so the blast is set up once each time it is set.
		if (isblast) {
			isblast = false;
			transform.GetChild (0).gameObject.AddComponent <BoxCollider>();
			transform.GetChild (0).gameObject.AddComponent <Rigidbody>();
			transform.GetChild (0).GetComponent <Rigidbody>().mass = 100;

			transform.GetChild (1).gameObject.AddComponent <BoxCollider>();
			transform.GetChild (2).gameObject.AddComponent <BoxCollider>();
			transform.GetChild (3).gameObject.AddComponent <BoxCollider>();
			transform.GetChild (4).gameObject.AddComponent <BoxCollider>();
			transform.GetChild (5).gameObject.AddComponent <BoxCollider>();
			transform.GetChild (6).gameObject.AddComponent <BoxCollider>();
			transform.GetChild (7).gameObject.AddComponent <BoxCollider>();
			transform.GetChild (8).gameObject.AddComponent <BoxCollider>();
			transform.GetChild (9).gameObject.AddComponent <BoxCollider>();
			transform.GetChild (10).gameObject.AddComponent <BoxCollider>();
			transform.GetChild (11).gameObject.AddComponent <BoxCollider>();
			transform.GetChild (12).gameObject.AddComponent <BoxCollider>();
			Invoke ("Blasting",0.1f);
			Invoke ("LevelFail",1.5f);
		}
	}

	public void Blasting(){
		Vector3 explosionPos = transform.position;
		Collider[] colliders = Physics.OverlapSphere (explosionPos, radius);
		foreach (Collider hit in colliders) {
			// Only hits with both a BoxCollider and a Rigidbody are pushed, which can include
			// objects within radius that are not part of this helicopter.
			BoxCollider hitcol = hit.GetComponent<BoxCollider>();
			if (hitcol != null) {
				Rigidbody hitrb = hit.GetComponent<Rigidbody>();
				if (hitrb != null) {
					hitrb.isKinematic = false;
					hitrb.AddExplosionForce(power, explosionPos, radius, 3.0f);
					// These extra pushes scale with the current frame's deltaTime: at 60 fps each
					// is about 0.0167 × 80 ≈ 1.3.
					hitrb.AddForce (Vector3.back*Time.deltaTime*80,ForceMode.Impulse);
					hitrb.AddRelativeTorque (Vector3.up*Time.deltaTime*80,ForceMode.Impulse);
					hitrb.AddForce (Vector3.down*Time.deltaTime*80,ForceMode.VelocityChange);
					
					hitrb.useGravity = true;
				}
			}
		}

	}

	public void LevelFail(){
		gameController.ins.isLevelFail = true;
	}
}
