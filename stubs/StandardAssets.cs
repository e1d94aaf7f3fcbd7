// Stand-in for Unity's Standard Assets aeroplane and utility scripts: empty behaviours; the game's scripts only enable them.
using UnityEngine;

namespace UnityStandardAssets.Vehicles.Aeroplane
{
    public class AeroplaneController : MonoBehaviour { }
    public class AeroplaneControlSurfaceAnimator : MonoBehaviour { }
    public class AeroplaneAudio : MonoBehaviour { }
    public class AeroplanePropellerAnimator : MonoBehaviour { }
    public class AeroplaneUserControl4Axis : MonoBehaviour { }
    public class LandingGear : MonoBehaviour { }
}

namespace UnityStandardAssets.Utility
{
    public class ObjectResetter : MonoBehaviour { }
}
