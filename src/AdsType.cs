/// <summary>
/// The four ad formats a caller can ask for; Example uses Rewarded.
/// </summary>
public enum AdsType {
    Banner,
    Interstitial,
    Video,
    Rewarded
}
