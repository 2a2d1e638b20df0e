// Stand-in for Unity's AudioClip: no sound here, only its name.
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }
}
