using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in is static state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on an empty scene, as the host loads one.</summary>
public abstract class Host
{
    protected Host()
    {
        Engine.Reset();
    }

    /// <summary>Gives each unset GameObject field of a script a plain object named after the field, as a scene would.</summary>
    protected static T Fill<T>(T script) where T : MonoBehaviour
    {
        foreach (FieldInfo field in typeof(T).GetFields())
            if (field.FieldType == typeof(GameObject) && field.GetValue(script) == null)
                field.SetValue(script, new GameObject(field.Name));
        return script;
    }

    protected static GameObject[] Objects(int count, bool active = false)
    {
        GameObject[] objects = new GameObject[count];
        for (int i = 0; i < count; i++)
        {
            objects[i] = new GameObject("object " + i);
            objects[i].SetActive(active);
        }
        return objects;
    }

    /// <summary>A new object with that tag and a collider enters (or by message, leaves) the script's trigger.</summary>
    protected static GameObject Touch(Component script, string tag, string message = "OnTriggerEnter")
    {
        GameObject other = new GameObject(tag) { tag = tag };
        script.gameObject.SendMessage(message, other.AddComponent<BoxCollider>());
        return other;
    }

    protected static void Run(float seconds, float frame = 0.125f)
    {
        for (float t = 0; t < seconds; t += frame)
            Engine.Step(frame);
    }
}
