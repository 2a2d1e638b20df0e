// Stand-in for Unity's Handheld: there is no phone to vibrate, so it prints.
namespace UnityEngine
{
    public static class Handheld
    {
        public static void Vibrate()
        {
            System.Console.WriteLine("Vibrate");
        }
    }
}
