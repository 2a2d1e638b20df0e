// Stand-in for the Heyzap ads SDK's banners.
namespace Heyzap
{
    public class HZBannerAd
    {
        public delegate void AdDisplayListener(string adState, string adTag);

        public static readonly AdKind kind = new AdKind("banner");

        public static void SetDisplayListener(AdDisplayListener listener) { kind.listener = listener.Invoke; }

        public static void ShowWithOptions(HZBannerShowOptions options)
        {
            // Only prints; the SDK shows a banner here.
            System.Console.WriteLine("Heyzap banner at the " + options.Position);
        }
    }
}
