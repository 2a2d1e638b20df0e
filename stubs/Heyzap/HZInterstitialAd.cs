// Stand-in for the Heyzap ads SDK's interstitials.
namespace Heyzap
{
    public class HZInterstitialAd
    {
        public delegate void AdDisplayListener(string adState, string adTag);

        public static readonly AdKind kind = new AdKind("interstitial");

        /// <summary>
        /// Answers at once here; the SDK's fetch answers later.
        /// </summary>
        public static void Fetch() { kind.Fetch(); }
        public static bool IsAvailable() { return kind.IsAvailable(); }
        public static void Show() { kind.Show(); }
        public static void SetDisplayListener(AdDisplayListener listener) { kind.listener = listener.Invoke; }
    }
}
