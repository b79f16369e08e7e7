// Stand-in for the Unity engine's physics: box colliders, rays and bodies moved by their velocity.
using System;

namespace UnityEngine
{
    /// <summary>A box: size times the object's scale, around its position, not turned.</summary>
    public class Collider : Component
    {
        public bool isTrigger;
        public Vector3 size = new Vector3(1, 1, 1);

        Vector3 half => new Vector3(size.x * transform.localScale.x, size.y * transform.localScale.y, size.z * transform.localScale.z) * 0.5f;

        internal bool Overlaps(Collider other)
        {
            Vector3 gap = transform.position - other.transform.position, reach = half + other.half;
            return Math.Abs(gap.x) < reach.x && Math.Abs(gap.y) < reach.y && Math.Abs(gap.z) < reach.z;
        }

        /// <summary>Where the ray enters the box ahead of its origin; a box holding the origin is not hit.</summary>
        internal bool Raycast(Ray ray, out float distance, out Vector3 normal)
        {
            Vector3 from = ray.origin - transform.position, extent = half;
            float exit = float.PositiveInfinity;
            int axis = -1;
            distance = float.NegativeInfinity;
            normal = Vector3.zero;
            for (int i = 0; i < 3; i++)
            {
                float d = ray.direction[i];
                if (d == 0)
                {
                    if (Math.Abs(from[i]) > extent[i])
                        return false;
                    continue;
                }
                float near = (-Math.Sign(d) * extent[i] - from[i]) / d, far = (Math.Sign(d) * extent[i] - from[i]) / d;
                if (near > distance)
                {
                    distance = near;
                    axis = i;
                }
                exit = Math.Min(exit, far);
            }
            if (axis < 0 || distance <= 0 || distance > exit)
                return false;
            float side = -Math.Sign(ray.direction[axis]);
            normal = new Vector3(axis == 0 ? side : 0, axis == 1 ? side : 0, axis == 2 ? side : 0);
            return true;
        }
    }

    public class Rigidbody : Component
    {
        Vector3 force;

        public bool isKinematic;
        public Vector3 velocity;

        public void AddForce(Vector3 force) => this.force += force;

        /// <summary>One physics step: a body of mass 1 that is not kinematic moves by its velocity.</summary>
        internal void Simulate(float deltaTime)
        {
            if (!isKinematic)
            {
                velocity += force * deltaTime;
                transform.position += velocity * deltaTime;
            }
            force = Vector3.zero;
        }
    }

    public static class Physics
    {
        /// <summary>The nearest collider of an active object that the ray enters.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = default;
            float nearest = float.PositiveInfinity;
            foreach (var collider in GameObject.Active<Collider>())
            {
                if (collider.Raycast(ray, out float distance, out Vector3 normal) && distance < nearest)
                {
                    nearest = distance;
                    hitInfo = new RaycastHit { collider = collider, point = ray.origin + ray.direction * distance, normal = normal };
                }
            }
            return hitInfo.collider != null;
        }
    }
}
