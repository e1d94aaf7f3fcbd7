// Stand-in for Unity's player loop, Time, PlayerPrefs and Application: the host drives it with Engine.Step.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Pending
        {
            public MonoBehaviour owner;
            public double at;
            public int frame;
            public string method;
            public IEnumerator routine;
        }

        internal static List<GameObject> scene = new List<GameObject>();
        internal static List<Pending> pending = new List<Pending>();
        internal static double now;
        internal static int frame;

        /// <summary>Scene builders by level index, run by Application.LoadLevel.</summary>
        public static Dictionary<int, Action> Levels = new Dictionary<int, Action>();

        /// <summary>One frame: Awake and Start where not yet run, time advances, FixedUpdate, Update, then what is due.</summary>
        public static void Step(float seconds)
        {
            // Awake waits for the next Step here, while Unity calls it as soon as the component is
            // added to an active object.
            foreach (MonoBehaviour b in Live())
                if (!b.awoken) { b.awoken = true; b.Call("Awake"); }
            foreach (MonoBehaviour b in Live())
                if (!b.started && b.enabled) { b.started = true; b.Call("Start"); }
            Time.deltaTime = seconds * Time.timeScale;
            now += Time.deltaTime;
            frame++;
            // FixedUpdate runs exactly once per Step with the frame's time, while Unity runs it
            // zero or more times per frame at a fixed interval.
            foreach (string loop in new[] { "FixedUpdate", "Update" })
                foreach (MonoBehaviour b in Live())
                    if (b && b.enabled && b.gameObject.activeInHierarchy) b.Call(loop);
            for (Pending due; (due = pending.Where(p => p.at <= now + 1e-4 && p.frame <= frame).OrderBy(p => p.at).FirstOrDefault()) != null;)
            {
                pending.Remove(due);
                if (due.method != null) due.owner.Call(due.method);
                else Resume(due.owner, due.routine);
            }
        }

        public static void Reset()
        {
            scene.Clear();
            pending.Clear();
            now = 0;
            Time.timeScale = 1;
            Time.deltaTime = 0;
            PlayerPrefs.values.Clear();
        }

        static List<MonoBehaviour> Live() =>
            scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();

        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (!routine.MoveNext()) return;
            WaitForSeconds wait = routine.Current as WaitForSeconds;
            pending.Add(new Pending { owner = owner, routine = routine, at = now + (wait?.seconds ?? 0), frame = wait == null ? frame + 1 : frame });
        }
    }

    public static class Time
    {
        public static float time => (float)Engine.now;
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1;
    }

    /// <summary>Kept in memory for the life of the process.</summary>
    public static class PlayerPrefs
    {
        internal static Dictionary<string, object> values = new Dictionary<string, object>();
        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
        public static void SetInt(string key, int value) => values[key] = value;
        public static float GetFloat(string key, float defaultValue = 0) => values.TryGetValue(key, out object v) && v is float f ? f : defaultValue;
        public static void SetFloat(string key, float value) => values[key] = value;
        public static void Save() { }
    }

    public static class Application
    {
        public static int loadedLevel { get; private set; }

        /// <summary>Empties the scene and runs the builder registered in Engine.Levels for that index.</summary>
        public static void LoadLevel(int index)
        {
            // The switch happens at once here, while Unity's LoadLevel completes the load in the
            // next frame.
            foreach (GameObject g in Engine.scene.ToArray())
                if (g) Object.Destroy(g);
            loadedLevel = index;
            Engine.Levels[index]();
        }
    }
}
