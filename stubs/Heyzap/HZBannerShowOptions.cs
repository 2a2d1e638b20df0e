// Stand-in for the Heyzap ads SDK's banner options.
namespace Heyzap
{
    public class HZBannerShowOptions
    {
        public const string POSITION_BOTTOM = "bottom";

        public string Position;
    }
}
