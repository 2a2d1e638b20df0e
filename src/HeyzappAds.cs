/*
 * Starts the Heyzap SDK, registers display listeners that count ad shows in PlayerPrefs and report
 * show, click and failure events to MyAnalytic, shows a bottom banner if enabled, and prefetches
 * rewarded, video and interstitial ads. The static Show methods play an ad only when one is loaded
 * and then fetch the next one, so each ad type keeps a new ad on request after every show. The
 * three counters persist across sessions and are incremented only inside the listeners.
 */
using UnityEngine;
using System;
using Heyzap;

public class HeyzappAds : MonoBehaviour {
    /// <summary>
    /// These PlayerPrefs keys hold the lifetime show counts; renaming a key starts its count again
    /// from zero, since GetInt returns 0 for a missing key.
    /// </summary>
    public static readonly string VIDEO_ADS_COUNT = "videoAdsC";
    public static readonly string INTERSTITIAL_ADS_COUNT = "InterstitialAdsC";
    public static readonly string REWARDED_ADS_COUNT = "revardedAdsC";

    /// <summary>
    /// Each counter property reads and writes PlayerPrefs on every access, so an increment is a
    /// read followed by a write.
    /// </summary>
    public static int InterstitialAdsCount
    {
        get
        {
            return PlayerPrefs.GetInt(INTERSTITIAL_ADS_COUNT);
        }
        set
        {
            PlayerPrefs.SetInt(INTERSTITIAL_ADS_COUNT, value);
        }
    }

    public static int VideoAdsCount
    {
        get
        {
            return PlayerPrefs.GetInt(VIDEO_ADS_COUNT);
        }
        set
        {
            PlayerPrefs.SetInt(VIDEO_ADS_COUNT, value);
        }
    }

    public static int RewardedAdsCount
    {
        get
        {
            return PlayerPrefs.GetInt(REWARDED_ADS_COUNT);
        }
        set
        {
            PlayerPrefs.SetInt(REWARDED_ADS_COUNT, value);
        }
    }

    /// <summary>
    /// Read only once in Start; changing it later neither shows nor hides the banner.
    /// </summary>
    public bool bannerEnable = true;

    private void Start()
    {
        HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
        // Listeners are registered before the fetches below so that fetch failures from those
        // requests reach them.
        SetCallbacks();
        if (bannerEnable)
        {
            ShowBanner();
        }
        HZIncentivizedAd.Fetch();
        HZVideoAd.Fetch();
        HZInterstitialAd.Fetch();
    }

    void SetCallbacks()
    {
        HZInterstitialAd.AdDisplayListener interstitialListener = delegate (string adState, string adTag)
        {
            // On each show the stored count is incremented first, so the analytic receives the new
            // total; for example, a stored 4 is reported as 5.
            if (adState.Equals("show"))
            {
                InterstitialAdsCount++;
                MyAnalytic.ShowAdsStatic("Interstitial", InterstitialAdsCount);
            }
            if (adState.Equals("click"))
            {
                MyAnalytic.CustomEventStatic("ADS", "Interstitial_click", string.Empty);
            }
            if (adState.Equals("failed"))
            {
                MyAnalytic.CustomEventStatic("ADS_fails", "Interstitial_failed", string.Empty);
            }
            if (adState.Equals("available"))
            {
            }
            if (adState.Equals("fetch_failed"))
            {
                MyAnalytic.CustomEventStatic("ADS_fails", "Interstitial_fetch_failed", string.Empty);
            }
        };
        HZInterstitialAd.SetDisplayListener(interstitialListener);
        HZVideoAd.AdDisplayListener videoListener = delegate (string adState, string adTag)
        {
            if (adState.Equals("show"))
            {
                VideoAdsCount++;
                MyAnalytic.ShowAdsStatic("Video", VideoAdsCount);
            }
            if (adState.Equals("click"))
            {
                MyAnalytic.CustomEventStatic("ADS", "Video_click", string.Empty);
            }
            if (adState.Equals("failed"))
            {
                MyAnalytic.CustomEventStatic("ADS_fails", "Video_failed", string.Empty);
            }
            if (adState.Equals("available"))
            {
            }
            if (adState.Equals("fetch_failed"))
            {
                MyAnalytic.CustomEventStatic("ADS_fails", "Video_fetch_failed", string.Empty);
            }
        };
        HZVideoAd.SetDisplayListener(videoListener);
        HZIncentivizedAd.AdDisplayListener rewardedListener = delegate (string adState, string adTag)
        {
            // Rewarded shows have their own counter, apart from plain video shows.
            if (adState.Equals("show"))
            {
                RewardedAdsCount++;
                MyAnalytic.ShowAdsStatic("Rewarded", RewardedAdsCount);
            }
            if (adState.Equals("click"))
            {
                MyAnalytic.CustomEventStatic("ADS", "Rewarded_click", string.Empty);
            }
            if (adState.Equals("failed"))
            {
                MyAnalytic.CustomEventStatic("ADS_fails", "Rewarded_failed", string.Empty);
            }
            if (adState.Equals("available"))
            {
            }
            if (adState.Equals("fetch_failed"))
            {
                MyAnalytic.CustomEventStatic("ADS_fails", "Rewarded_fetch_failed", string.Empty);
            }
        };
        HZIncentivizedAd.SetDisplayListener(rewardedListener);
    }

    private void ShowBanner()
    {
        // When Settings.NOADS is set, the banner and its click listener are skipped entirely.
        if (!Settings.NOADS)
        {
            HZBannerShowOptions options = new HZBannerShowOptions();
            options.Position = HZBannerShowOptions.POSITION_BOTTOM;
            
            HZBannerAd.AdDisplayListener bannerListener = delegate (string adState, string adTag)
            {
                if (adState == "click")
                {
                    MyAnalytic.CustomEventStatic("ADS", "Banner_click", string.Empty);
                }
            };
            HZBannerAd.SetDisplayListener(bannerListener);
            HZBannerAd.ShowWithOptions(options);
        }
    }

    public static void ShowInterstitialAd()
    {
        // When no interstitial is loaded the call does nothing and requests none, so the caller
        // gets neither an ad nor an error.
        if (HZInterstitialAd.IsAvailable())
        {
            HZInterstitialAd.Show();
            // Fetching right after Show queues the next interstitial so a later call can find one
            // available.
            HZInterstitialAd.Fetch();
        }
    }
    public static void ShowRewardedVideoAd()
    {
        // Same pattern as the interstitial: show only if loaded, then fetch a replacement.
        if (HZIncentivizedAd.IsAvailable())
        {
            HZIncentivizedAd.Show();
            HZIncentivizedAd.Fetch();
        }
    }

    public static void ShowVideoAd()
    {
        if (HZVideoAd.IsAvailable())
        {
            HZVideoAd.Show();
            HZVideoAd.Fetch();
        }
    }

    public void OpenAdsTest()
    {
        // Opens the Heyzap mediation test suite.
        HeyzapAds.ShowMediationTestSuite();
    }
}
