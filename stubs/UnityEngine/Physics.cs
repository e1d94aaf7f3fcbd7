// Stand-in for Unity's physics: colliders found by position, rigidbodies that take forces but are never moved.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider { }

    public class CapsuleCollider : Collider
    {
        public Vector3 center;
        public float radius, height;
    }

    public class Collision
    {
        public GameObject gameObject { get; }
        public Collision(GameObject gameObject) { this.gameObject = gameObject; }
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public Collider collider;
    }

    public static class Physics
    {
        static Collider[] Colliders() =>
            Engine.scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider>()).Where(c => c.enabled).ToArray();

        public static Collider[] OverlapSphere(Vector3 position, float radius) =>
            Colliders().Where(c => Vector3.Distance(c.transform.position, position) <= radius).ToArray();

        /// <summary>The nearest collider along the ray, each a sphere of radius 0.5 round its object; one holding the origin is skipped.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
        {
            const float Radius = 0.5f;
            Vector3 d = direction.normalized;
            hitInfo = new RaycastHit();
            float nearest = float.MaxValue;
            foreach (Collider c in Colliders())
            {
                Vector3 toCentre = c.transform.position - origin;
                float along = Vector3.Dot(toCentre, d);
                float missSquared = Vector3.Dot(toCentre, toCentre) - along * along;
                if (toCentre.magnitude <= Radius || along < 0 || missSquared > Radius * Radius) continue;
                float distance = along - (float)Math.Sqrt(Radius * Radius - missSquared);
                if (distance < nearest)
                {
                    nearest = distance;
                    hitInfo = new RaycastHit { point = origin + d * distance, collider = c };
                }
            }
            return hitInfo.collider != null;
        }
    }

    public enum ForceMode { Impulse, VelocityChange }

    /// <summary>Forces change velocity; nothing integrates it, and a kinematic body takes none.</summary>
    public class Rigidbody : Component
    {
        public float mass = 1;
        public bool useGravity = true, isKinematic;
        public Vector3 velocity, angularVelocity;

        Vector3 Change(Vector3 v, ForceMode mode) => isKinematic ? Vector3.zero : mode == ForceMode.Impulse ? v / mass : v;

        public void AddForce(Vector3 force, ForceMode mode) => velocity = velocity + Change(force, mode);

        public void AddRelativeTorque(Vector3 torque, ForceMode mode) => angularVelocity = angularVelocity + transform.rotation * Change(torque, mode);

        /// <summary>Away from the centre lowered by upwardsModifier, falling off linearly to nothing at radius.</summary>
        public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier)
        {
            float falloff = 1 - Vector3.Distance(transform.position, explosionPosition) / explosionRadius;
            Vector3 away = (transform.position - (explosionPosition - Vector3.up * upwardsModifier)).normalized;
            // Applied as an impulse here, while Unity's four-argument AddExplosionForce uses
            // ForceMode.Force.
            if (falloff > 0) AddForce(away * explosionForce * falloff, ForceMode.Impulse);
        }
    }
}
