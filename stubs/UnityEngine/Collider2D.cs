// Stand-in for Unity's Collider2D: no physics solver; the host reports touches.
namespace UnityEngine
{
    public class Collider2D : Component
    {
    }
}
