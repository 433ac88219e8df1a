// Stand-in for the Unity engine's 2D physics, plainly: bodies move by their velocity, boxes meet.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float gravityScale = 1;
        public float drag;

        /// <summary>
        /// Sets the position at once, unlike Unity, where MovePosition moves the body during the
        /// next physics update.
        /// </summary>
        public void MovePosition(Vector2 position) => transform.position = position;

        /// <summary>A force on a body of mass 1 over one step.</summary>
        public void AddForce(Vector2 force) => velocity += force * Time.deltaTime;
    }

    /// <summary>A box of the given size around the object's position plus offset.</summary>
    public class Collider2D : Component
    {
        public Vector2 size = new Vector2(1, 1);
        public Vector2 offset;
        public bool isTrigger;
    }

    public class Collision2D
    {
        public Collider2D collider;
    }

    public static class Physics2D
    {
        public static Vector2 gravity = new Vector2(0, -9.81f);
        internal static readonly HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

        /// <summary>
        /// Moves each body by gravity, drag and velocity, pushes it out of solid boxes, and tells it
        /// of each box that it has just begun to touch.
        /// </summary>
        internal static void Step()
        {
            var live = Engine.Objects().ToList();
            var colliders = live.SelectMany(o => o.GetComponents<Collider2D>()).ToList();
            foreach (var body in live.SelectMany(o => o.GetComponents<Rigidbody2D>()))
            {
                float dt = Time.deltaTime;
                body.velocity = (body.velocity + gravity * (body.gravityScale * dt)) * (1 / (1 + body.drag * dt));
                body.transform.position += (Vector3)(body.velocity * dt);
                var own = body.GetComponent<Collider2D>();
                if (own == null)
                {
                    continue;
                }
                foreach (var other in colliders.Where(c => c.gameObject != body.gameObject))
                {
                    Vector3 a = body.transform.position + (Vector3)own.offset, b = other.transform.position + (Vector3)other.offset;
                    float dx = (own.size.x + other.size.x) / 2 - Math.Abs(a.x - b.x);
                    float dy = (own.size.y + other.size.y) / 2 - Math.Abs(a.y - b.y);
                    if (dx < -0.01f || dy < -0.01f)
                    {
                        touching.Remove((own, other));
                        continue;
                    }
                    // Only the other box's isTrigger is checked: a body whose own box is a trigger
                    // is still pushed out of solid boxes, unlike Unity, where a trigger on either
                    // side gives no contact response.
                    if (!other.isTrigger && dx > 0 && dy > 0)
                    {
                        if (dx < dy)
                        {
                            body.transform.position += new Vector3(a.x < b.x ? -dx : dx, 0);
                            body.velocity.x = 0;
                        }
                        else
                        {
                            body.transform.position += new Vector3(0, a.y < b.y ? -dy : dy);
                            body.velocity.y = 0;
                        }
                    }
                    if (touching.Add((own, other)))
                    {
                        // Only the moving body's scripts are told, and only on entry, unlike
                        // Unity, which also tells the other object and sends Stay and Exit
                        // messages.
                        foreach (var script in body.gameObject.GetComponents<MonoBehaviour>())
                        {
                            if (other.isTrigger)
                            {
                                Engine.Send(script, "OnTriggerEnter2D", other);
                            }
                            else
                            {
                                Engine.Send(script, "OnCollisionEnter2D", new Collision2D { collider = other });
                            }
                        }
                    }
                }
            }
        }
    }
}
