// Stand-in for the Heyzap ads SDK's rewarded videos.
namespace Heyzap
{
    public class HZIncentivizedAd
    {
        public delegate void AdDisplayListener(string adState, string adTag);

        public static readonly AdKind kind = new AdKind("rewarded");

        public static void Fetch() { kind.Fetch(); }
        public static bool IsAvailable() { return kind.IsAvailable(); }
        /// <summary>
        /// No reward result is reported here, unlike the SDK.
        /// </summary>
        public static void Show() { kind.Show(); }
        public static void SetDisplayListener(AdDisplayListener listener) { kind.listener = listener.Invoke; }
    }
}
