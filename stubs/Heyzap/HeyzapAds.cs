// Stand-in for the Heyzap ads SDK (an ad service, not rebuilt): no ad is ever shown to anyone.
namespace Heyzap
{
    public class HeyzapAds
    {
        public const int FLAG_NO_OPTIONS = 0;

        internal static bool started;

        public static void Start(string publisherId, int options)
        {
            started = true;
            System.Console.WriteLine("Heyzap started");
        }

        public static void ShowMediationTestSuite()
        {
            System.Console.WriteLine("Heyzap mediation test suite");
        }
    }
}
