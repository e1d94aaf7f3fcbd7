/*
 * Jitters the object around the local position captured in Start, adding SmoothRandom noise at
 * positionShakeSpeed that positionShakeRange scales per axis.
 */
using UnityEngine;

public class ShakeCamera : MonoBehaviour
{
    Vector3 position;

    public static bool iscolide;
    public float positionShakeSpeed = 0.1f;
    public Vector3 positionShakeRange = new Vector3(0.1f, 0.1f, 0.1f);
    // Use this for initialization
    void Start()
    {
        iscolide = false;
        position = transform.localPosition;
    }

    // Update is called once per frame
    void Update()
    {
        // A speed of zero or less turns the shake off.
        if (positionShakeSpeed > 0)
        {
            transform.localPosition = position + Vector3.Scale(SmoothRandom.GetVector3(positionShakeSpeed), positionShakeRange);
        }
    }
}
