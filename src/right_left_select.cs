/*
 * Swaps a side's button graphic for its highlighted version, then a coroutine restores the normal
 * graphic after half a second.
 */
using UnityEngine;
using System.Collections;

public class right_left_select : MonoBehaviour {

    public GameObject right;
    public GameObject right_select;
    public GameObject left;
    public GameObject left_select;
    public void Change_right_background()
    {
        right.SetActive(false);
        right_select.SetActive(true);
        // Each call starts its own coroutine, so a second press within half a second does not
        // extend the highlight, because the earlier timer still restores it.
        StartCoroutine(delay());
    }
    IEnumerator delay()
	{
		yield return new WaitForSeconds(0.5f);
        right_select.SetActive(false);
        right.SetActive(true);
    }

    //For Left button activator
    public void Change_left_background()
    {
        left.SetActive(false);
        left_select.SetActive(true);
        StartCoroutine(delay1());
    }

    IEnumerator delay1()
    {
        yield return new WaitForSeconds(0.5f);
        left_select.SetActive(false);
        left.SetActive(true);
    }
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
