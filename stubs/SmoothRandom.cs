// Stand-in for the SmoothRandom helper asset: each axis within -1 to 1, varying smoothly with Time.time times speed.
using System;
using UnityEngine;

public static class SmoothRandom
{
    public static Vector3 GetVector3(float speed)
    {
        float t = Time.time * speed;
        return new Vector3((float)Math.Sin(t * 1.3), (float)Math.Sin(t * 1.7 + 2), (float)Math.Sin(t * 2.3 + 4));
    }
}
