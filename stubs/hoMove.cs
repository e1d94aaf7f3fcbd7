// Stand-in for the hoMove waypoint path mover asset: no path, it moves its object forward by speed per second until stopped.
using UnityEngine;

public class hoMove : MonoBehaviour
{
    public float speed;
    bool stopped;

    void Update()
    {
        if (!stopped)
            transform.Translate(Vector3.forward * speed * Time.deltaTime);
    }

    public void ChangeSpeed(float value)
    {
        speed = value;
    }

    public void Stop()
    {
        stopped = true;
    }
}
