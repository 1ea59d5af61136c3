// Stand-in for the Unity engine's physics: Rigidbody integrates gravity, forces and torques once
// a frame; colliders are axis-aligned boxes for raycasts. There is no collision response: the host
// delivers trigger events with SendMessage.
using System;

namespace UnityEngine
{
    public enum ForceMode
    {
        Force,
        Acceleration,
        Impulse,
        VelocityChange,
    }

    public class Rigidbody : Component
    {
        [NonSerialized]
        private Vector3 m_VelocityChange;
        [NonSerialized]
        private Vector3 m_AngularChange;

        public Vector3 velocity { get; set; }

        public Vector3 angularVelocity { get; set; }

        public bool isKinematic { get; set; }

        public bool useGravity { get; set; } = true;

        public float mass { get; set; } = 1f;

        public float maxAngularVelocity { get; set; } = 7f;

        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
        {
            m_VelocityChange = m_VelocityChange + Change(force, mode);
        }

        public void AddForce(float x, float y, float z, ForceMode mode = ForceMode.Force)
        {
            AddForce(new Vector3(x, y, z), mode);
        }

        /// <summary>
        /// The torque goes through the same division by mass as a force, whereas Unity scales
        /// torque by the inverse of the body's inertia tensor.
        /// </summary>
        public void AddRelativeTorque(Vector3 torque, ForceMode mode = ForceMode.Force)
        {
            m_AngularChange = m_AngularChange + Change(transform.rotation * torque, mode);
        }

        private Vector3 Change(Vector3 amount, ForceMode mode)
        {
            switch (mode)
            {
                case ForceMode.Force:
                    return amount / mass * Time.fixedDeltaTime;
                case ForceMode.Acceleration:
                    return amount * Time.fixedDeltaTime;
                case ForceMode.Impulse:
                    return amount / mass;
                default:
                    return amount;
            }
        }

        internal void Step(float dt)
        {
            Vector3 velocityChange = m_VelocityChange;
            Vector3 angularChange = m_AngularChange;
            m_VelocityChange = Vector3.zero;
            m_AngularChange = Vector3.zero;
            if (isKinematic)
            {
                return;
            }
            velocity = velocity + velocityChange + (useGravity ? new Vector3(0f, -9.81f, 0f) * dt : Vector3.zero);
            // Spin is never damped here, while Unity's default angularDrag of 0.05 slows it every
            // physics step.
            Vector3 spin = angularVelocity + angularChange;
            angularVelocity = spin.magnitude > maxAngularVelocity ? spin.normalized * maxAngularVelocity : spin;
            transform.position = transform.position + velocity * dt;
            float angle = angularVelocity.magnitude * dt * Mathf.Rad2Deg;
            transform.rotation = Quaternion.AngleAxis(angle, angularVelocity) * transform.rotation;
        }
    }

    public struct Ray
    {
        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction.normalized;
        }

        public Vector3 origin { get; }

        public Vector3 direction { get; }
    }

    public struct RaycastHit
    {
        public Vector3 point { get; internal set; }

        public float distance { get; internal set; }

        public Collider collider { get; internal set; }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;

        public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            Vector3 half = transform.localScale * 0.5f;
            Vector3 center = transform.position;
            float near = float.NegativeInfinity;
            float far = float.PositiveInfinity;
            float[] origin = { ray.origin.x - center.x, ray.origin.y - center.y, ray.origin.z - center.z };
            float[] direction = { ray.direction.x, ray.direction.y, ray.direction.z };
            float[] extent = { Math.Abs(half.x), Math.Abs(half.y), Math.Abs(half.z) };
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(direction[i]) < 1e-8f)
                {
                    if (Math.Abs(origin[i]) > extent[i])
                    {
                        return false;
                    }
                    continue;
                }
                float t1 = (-extent[i] - origin[i]) / direction[i];
                float t2 = (extent[i] - origin[i]) / direction[i];
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
            }
            // A ray that starts inside the box does not hit it, as in Unity.
            if (near > far || near < 0f || near > maxDistance)
            {
                return false;
            }
            hitInfo = new RaycastHit { point = ray.origin + ray.direction * near, distance = near, collider = this };
            return true;
        }
    }

    public class CharacterController : Collider
    {
        /// <summary>
        /// Move only shifts the position, with no collision or sliding and no return value, unlike
        /// Unity's Move, which returns CollisionFlags.
        /// </summary>
        public void Move(Vector3 motion)
        {
            transform.position = transform.position + motion;
        }
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            bool hit = false;
            foreach (GameObject gameObject in Host.objects)
            {
                if (!gameObject.activeInHierarchy)
                {
                    continue;
                }
                foreach (Component component in gameObject.components)
                {
                    if (component is Collider collider && !collider.destroyed && collider.enabled
                        && collider.Raycast(ray, out RaycastHit candidate, maxDistance)
                        && (!hit || candidate.distance < hitInfo.distance))
                    {
                        hitInfo = candidate;
                        hit = true;
                    }
                }
            }
            return hit;
        }
    }
}
