// Stand-in for Unity's Sprite: art is not drawn here, so a sprite is only its name.
namespace UnityEngine
{
    public class Sprite : Object
    {
    }
}
