using UnityEngine;

public class translation : MonoBehaviour {

    public Animator x;
    // Use this for initialization
    void Start () {
        // After 2 seconds, a() sets Multiroling on the animator.
        Invoke("a", 2);
	}
	
	// Update is called once per frame
	void Update () {
        // Moves 50 units per second along its own forward axis.
        transform.Translate(Vector3.forward*Time.deltaTime*50f); 
	}

    void a()
    {
        x.SetBool("Multiroling", true);
    }
}
