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

    protected static void Run(float seconds, float frame = 0.125f)
    {
        for (float t = 0; t < seconds; t += frame)
            Engine.Step(frame);
    }
}
