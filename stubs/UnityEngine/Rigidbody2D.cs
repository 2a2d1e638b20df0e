// Stand-in for Unity's Rigidbody2D: while simulated, gravity acts on it and it moves its object
// each fixed step; it collides with nothing.
namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public static readonly Vector2 gravity = new Vector2(0, -9.81f);

        public Vector2 velocity;
        public bool simulated = true;

        internal void Step(float dt)
        {
            velocity = velocity + gravity * dt;
            transform.position += (Vector3)velocity * dt;
        }
    }
}
