using UnityEngine;

public class translation : MonoBehaviour {

    public Animator x;
    // Use this for initialization
    void Start () {
        // After 2 seconds, Multiroling() sets Multiroling on the animator.
        Invoke("Multiroling", 2);
	}
	
	// Update is called once per frame
	void Update () {
        // Moves 50 units per second along its own forward axis.
        transform.Translate(Vector3.forward*Time.deltaTime*50f); 
	}

    void Multiroling()
    {
        x.SetBool("Multiroling", true);
    }
}
