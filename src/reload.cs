using UnityEngine;
using UnityEngine.Advertisements;



public class reload : MonoBehaviour {

	// Use this for initialization
	void Start () {
        
           
	}
	
	// Update is called once per frame
	void Update () {
        
	}
    public void reloadScene()
    {
        // Reloads the current scene by index, resetting every object in it.
        Application.LoadLevel(Application.loadedLevel);
    }   
    
}
