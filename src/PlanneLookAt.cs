using UnityEngine;

/// <summary>
/// Keeps this object facing targ every frame.
/// </summary>
public class PlanneLookAt : MonoBehaviour
{

    public Transform targ;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        transform.LookAt(targ);

    }
}
