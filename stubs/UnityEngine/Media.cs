// Stand-in for Unity's Animator, Animation, AudioSource and Debug: they remember what was asked; nothing is drawn or heard.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out bool value) && value;
    }

    public enum PlayMode { StopSameLayer, StopAll }

    public class Animation : Behaviour
    {
        string playing;
        /// <summary>
        /// Any name counts as playing here, while Unity's Play returns false for a clip the
        /// Animation lacks.
        /// </summary>
        public bool Play(string animation, PlayMode mode) { playing = animation; return true; }
        public bool IsPlaying(string name) => playing == name;
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public List<AudioClip> played = new List<AudioClip>();
        public void PlayOneShot(AudioClip clip, float volumeScale) => played.Add(clip);
    }

    public static class Debug
    {
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
    }
}
