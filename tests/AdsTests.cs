/*
 * Checks the ad and analytics layer: the ad start with its banner and the NOADS switch, the show
 * counter of each kind, how events from each ad kind become analytics events, the free-coins and
 * video buttons that follow ad availability, the mediation test suite button, and events reaching
 * more than one analytic. The tests drive the game through example.Command and the UnityPlayer
 * frame loop, use up or make ready an ad directly through the HZ classes' Show and Fetch, and read
 * results from the text that Printed returns.
 */
using Heyzap;
using UnityEngine;
using Xunit;

public class AdsTests : Scene {
    [Fact]
    public void StartStartsTheSdkShowsTheBannerAndFetchesEachKind () {
        string printed = Printed ();
        Assert.Contains ("Heyzap started", printed);
        Assert.Contains ("Heyzap banner at the bottom", printed);
        // All three kinds report available before anything is shown, which is how the test sees
        // that each was fetched at start.
        Assert.True (HZInterstitialAd.IsAvailable () && HZVideoAd.IsAvailable () && HZIncentivizedAd.IsAvailable ());

        // PlayerPrefs is not touched by UnityPlayer.Clear, so the NOADS flag set here is already
        // in place when the new Example builds its scene, and that start must then print no banner
        // line.
        UnityPlayer.Clear ();
        PlayerPrefs.SetInt ("NOADS", 1);
        new Example ();
        Assert.DoesNotContain ("banner", Printed ());
    }

    [Fact]
    public void EachKindCountsItsOwnShowsAndReportsItsEvents () {
        HeyzappAds.ShowVideoAd ();
        HeyzappAds.ShowRewardedVideoAd ();
        HeyzappAds.ShowRewardedVideoAd ();
        HeyzappAds.ShowInterstitialAd ();
        // The arrays are in the order video, rewarded, interstitial: one video call, two rewarded
        // and one interstitial give {1, 2, 1}, so no kind counts another kind's shows.
        Assert.Equal (new[] { 1, 2, 1 }, new[] { HeyzappAds.VideoAdsCount, HeyzappAds.RewardedAdsCount, HeyzappAds.InterstitialAdsCount });
        string printed = Printed ();
        // The rewarded event carries that kind's running count, 2 after its second show.
        Assert.Contains ("Analytics ADS {Rewarded: 2}", printed);
        Assert.Contains ("Analytics ADS {Interstitial: 1}", printed);
        Assert.True (HZVideoAd.IsAvailable ());

        // Between them the direct HZVideoAd.Show and the next ShowVideoAd may raise the video
        // count by one only, from 1 to 2.
        HZVideoAd.Show ();
        HeyzappAds.ShowVideoAd ();
        Assert.Equal (2, HeyzappAds.VideoAdsCount);

        // An event told to a kind comes out as one analytics event whose key joins the kind's name
        // and the event with an empty value; the two failure events go under ADS_fails and the
        // clicks under ADS, as the checks below expect.
        HZIncentivizedAd.kind.Tell ("click");
        HZInterstitialAd.kind.Tell ("failed");
        HZVideoAd.kind.Tell ("fetch_failed");
        HZBannerAd.kind.Tell ("click");
        printed = Printed ();
        Assert.Contains ("Analytics ADS {Rewarded_click: }", printed);
        Assert.Contains ("Analytics ADS_fails {Interstitial_failed: }", printed);
        Assert.Contains ("Analytics ADS_fails {Video_fetch_failed: }", printed);
        Assert.Contains ("Analytics ADS {Banner_click: }", printed);
    }

    [Fact]
    public void FreeCoinsButtonFollowsTheRewardedAdAndPays () {
        // Play, a frame for Start, a hit to end the run and Continue with the coins at 0 lead to
        // the coins screen; the second frame starts the scripts on that screen.
        example.Command ("click Play");
        UnityPlayer.Frame ();
        example.Command ("hit");
        example.Command ("click Continue");
        UnityPlayer.Frame ();
        ShowButtonAdsController free = Object.FindObjectsOfType<ShowButtonAdsController> ()[0];
        // jointObjects[0] is the ad icon and nonAdsObjects[0] the label shown in its place, as the
        // checks below treat them.
        GameObject icon = free.jointObjects[0], label = free.nonAdsObjects[0];

        HZIncentivizedAd.Show ();
        // The checks wait 1.1 s, so the button is expected to follow a change in availability
        // within that time rather than on the same frame.
        UnityPlayer.Run (1.1f);
        Assert.False (icon.activeSelf);
        Assert.True (label.activeSelf);
        // With the rewarded ad used up, a click pays nothing.
        example.Command ("click FreeCoins");
        Assert.Equal (0, Settings.Coins);

        HZIncentivizedAd.Fetch ();
        // The label is hidden by hand and Hide is called, and neither that call nor the later
        // change in availability may show the label again.
        label.SetActive (false);
        free.Hide ();
        Assert.False (label.activeSelf);
        UnityPlayer.Run (1.1f);
        Assert.True (icon.activeSelf);
        Assert.False (label.activeSelf);
        example.Command ("click FreeCoins");
        // The coins go from 0 to exactly continueCost, and the printed rewarded show ties the
        // payment to the ad.
        Assert.Equal (game.continueCost, Settings.Coins);
        Assert.Contains ("Heyzap rewarded show", Printed ());

        // Back returns to the dead screen, and Continue now has enough coins, so the run resumes.
        example.Command ("click Back");
        example.Command ("click Continue");
        Assert.Equal (GameState.Active, GlobalParams.GAME_STATE);
    }

    [Fact]
    public void VideoButtonsShowOnlyWhileTheirAdIsReady () {
        // Each of the two buttons hides once its own kind is used up and shows again once that
        // kind is fetched, whatever the other kind does.
        SceneController.instance.coinsScreen.Show ();
        GameObject rewarded = Object.FindObjectsOfType<ButtonRewardedVideo> ()[0].btn;
        GameObject video = Object.FindObjectsOfType<ButtonVideoShow> ()[0].btn;
        HZVideoAd.Show ();
        UnityPlayer.Run (1.1f);
        Assert.False (video.activeSelf);
        Assert.True (rewarded.activeSelf);

        HZVideoAd.Fetch ();
        HZIncentivizedAd.Show ();
        UnityPlayer.Run (1.1f);
        Assert.True (video.activeSelf);
        Assert.False (rewarded.activeSelf);
    }

    [Fact]
    public void AdsTestOpensTheMediationTestSuite () {
        // The AdsTest button is reached through the Settings screen, so Settings is opened first.
        example.Command ("click Settings");
        example.Command ("click AdsTest");
        Assert.Contains ("Heyzap mediation test suite", Printed ());
    }

    [Fact]
    public void EventsReachEveryAnalytic () {
        // Splitting the output on the event line gives one more piece than there are occurrences,
        // so the check expects that line printed exactly twice once this second analytic has
        // joined.
        new GameObject ("Second").AddComponent<UnityAnalytic> ();
        MyAnalytic.CustomEventStatic ("Level", "reached", "3");
        Assert.Equal (2, Printed ().Split ("Analytics Level {reached: 3}").Length - 1);
    }
}
