// Stand-in for Unity's Input: the host begins touches (UnityPlayer.Touch).
namespace UnityEngine
{
    public static class Input
    {
        internal static bool touching;

        public static int touchCount
        {
            get { return touching ? 1 : 0; }
        }

        public static Touch GetTouch(int index)
        {
            return new Touch { phase = TouchPhase.Began };
        }
    }
}
