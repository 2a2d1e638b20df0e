// Stand-in for Unity's Time: the frame loop (UnityPlayer) advances it at 60 frames a second.
namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static int frameCount { get; internal set; }
    }
}
