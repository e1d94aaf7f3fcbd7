using UnityEngine;

public class heliselector : MonoBehaviour {

    public GameObject[] helis;
    int i;

    void Awake()
    {
        // The saved index defaults to 0 and must be within the length of helis.
        i = PlayerPrefs.GetInt("helinum", 0);
        helis[i].SetActive(true);
    }
	void Start () {
        i = 5;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
