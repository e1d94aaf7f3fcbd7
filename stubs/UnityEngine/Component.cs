// Stand-in for Unity's Component, Behaviour and MonoBehaviour: Invoke and coroutines run on the Engine loop.
using System;
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>() where T : Component => gameObject.GetComponentInChildren<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class MonoBehaviour : Behaviour
    {
        internal const BindingFlags AnyMethod = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        internal bool awoken, started;

        /// <summary>
        /// A name the behaviour lacks is silently skipped here, while Unity's Invoke logs an error
        /// for it.
        /// </summary>
        internal void Call(string methodName) => GetType().GetMethod(methodName, AnyMethod)?.Invoke(this, null);

        public void Invoke(string methodName, float time) =>
            Engine.pending.Add(new Engine.Pending { owner = this, at = Engine.now + time, frame = Engine.frame, method = methodName });

        public void CancelInvoke() => Engine.pending.RemoveAll(p => p.owner == this && p.method != null);

        /// <summary>
        /// Nothing is returned here, unlike Unity, whose StartCoroutine returns a Coroutine.
        /// </summary>
        public void StartCoroutine(IEnumerator routine) => Engine.Resume(this, routine);

        public static void print(object message) => Console.WriteLine(message);
    }
}
