/*
 * Checks a run from start to restart: the first levels and pickups, jumping, climbing that adds a
 * level and drops the oldest, the camera, pickups, hitting a hazard, continuing with coins,
 * restarting with interstitials, and the order in which the database hands out levels. Helpers
 * read the world y of levels and of point-tagged colliders, and Climb moves the ball straight to
 * the highest level instead of jumping there. Commands go through example.Command, and frames
 * through the UnityPlayer loop wherever scripts need Start, Update or a delay.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RunTests : Scene {
    Transform Ball { get { return example.player.body.transform; } }

    /// <summary>
    /// Heights of all Level objects found, in creation order, since the stub keeps loaded objects
    /// in the order they were made; the array checks below rely on that order.
    /// </summary>
    float[] LevelsY () {
        return Object.FindObjectsOfType<Level> ().Select (l => l.transform.position.y).ToArray ();
    }

    /// <summary>
    /// Pickups are the colliders tagged with Settings.pointTag, read in creation order as well.
    /// </summary>
    float[] PickupsY () {
        return Object.FindObjectsOfType<Collider2D> ().Where (c => c.tag == Settings.pointTag)
            .Select (c => c.transform.position.y).ToArray ();
    }

    /// <summary>
    /// The frame after the click gives the scripts made by it their Start.
    /// </summary>
    void Play () {
        example.Command ("click Play");
        UnityPlayer.Frame ();
    }

    // The ball reaches the newest level.
    void Climb () {
        // x and z go back to 0 and only the height matters; the frame lets the scripts see the new
        // height.
        Ball.position = new Vector3 (0, LevelsY ().Max (), 0);
        UnityPlayer.Frame ();
    }

    [Fact]
    public void StartGameLaysPlatformLevelsAndPickups () {
        example.Command ("click Play");

        // On the click alone, without a frame, levels stand at 4 and 8 with a pickup 2 above each,
        // at 6 and 10, and the start platform sits 0.75 below the ball's starting height of 0.
        Assert.Equal (new float[] { 4, 8 }, LevelsY ());
        Assert.Equal (new float[] { 6, 10 }, PickupsY ());
        Assert.Equal (-0.75f, GameObject.FindObjectsOfType<BoxCollider2D> ().Single (b => b.name == "StartPlatform(Clone)").transform.position.y);
        Assert.Equal (GameState.Active, GlobalParams.GAME_STATE);
        Assert.Equal (0, Settings.Score);
        Assert.Equal (6, game.DistancePoint ());
    }

    [Fact]
    public void TapJumpsOnlyWhileActive () {
        // Before Play a tap leaves the ball at 0; after Play it gives an upward speed above 5;
        // after a hit, with the speed zeroed by hand, a tap adds nothing.
        Rigidbody2D body = Ball.GetComponent<Rigidbody2D> ();
        example.Command ("tap");
        Assert.Equal (0, Ball.position.y);

        example.Command ("click Play");
        example.Command ("tap");
        Assert.True (body.velocity.y > 5);

        example.Command ("hit");
        body.velocity = Vector2.zero;
        example.Command ("tap");
        Assert.Equal (0, body.velocity.y);
    }

    [Fact]
    public void ClimbAddsLevelsAndDropsTheOldest () {
        Play ();
        Climb ();
        Assert.Equal (new float[] { 4, 8, 12 }, LevelsY ());
        // Climbing to 8 adds a level at 12, 4 above the last, and moves DistancePoint from 6 to
        // 10, also by 4.
        Assert.Equal (10, game.DistancePoint ());

        // The second climb reaches 12 and adds 16; within 0.2 s the level at 4 and the pickup at 6
        // are gone, leaving three of each with every pickup 2 above its level.
        Climb ();
        UnityPlayer.Run (0.2f);
        Assert.Equal (new float[] { 8, 12, 16 }, LevelsY ());
        Assert.Equal (new float[] { 10, 14, 18 }, PickupsY ());
    }

    [Fact]
    public void CameraFollowsUpwardOnly () {
        Transform cam = game.cam.transform;
        // After 2 s the camera has caught up with the ball at 5, to two decimals, and keeps z at
        // -10; moving the ball down to -5 then leaves the camera at 5.
        Ball.position = new Vector3 (0, 5, 0);
        UnityPlayer.Run (2);
        Assert.Equal (5, cam.position.y, 2);
        Assert.Equal (-10, cam.position.z);

        Ball.position = new Vector3 (0, -5, 0);
        UnityPlayer.Run (1);
        Assert.Equal (5, cam.position.y, 2);
    }

    [Fact]
    public void PickupAddsAPoint () {
        example.Command ("click Play");
        // Taking the first pickup adds one point and removes it, leaving only the one at 10.
        example.Command ("pick");

        Assert.Equal (1, Settings.Score);
        Assert.Equal (new float[] { 10 }, PickupsY ());
    }

    [Fact]
    public void HazardEndsTheRunOnceAndOnlyWhileActive () {
        // A hit before Play counts no game.
        example.Command ("hit");
        Assert.Equal (0, Settings.GamesCount);

        Play ();
        // Printed drops the start-up output, so the checks below see only what the hits printed.
        Printed ();
        example.Command ("hit");
        // The second hit must change nothing, so the game count stays at 1.
        example.Command ("hit");

        Assert.False (Ball.gameObject.activeInHierarchy);
        Assert.Equal (1, Settings.GamesCount);
        Assert.Equal (GameState.GameOver, GlobalParams.GAME_STATE);
        Assert.True (example.screens.deadScreen.gameObject.activeSelf);
        string printed = Printed ();
        Assert.Contains ("Analytics Death {total_games: 1}", printed);
        Assert.Contains ("Sound game over", printed);
        Assert.Contains ("Vibrate", printed);

        // Vibrate shows up again within the first second after the hit but not in the second, so
        // the repeats stop within two seconds of it.
        UnityPlayer.Run (1);
        Assert.Contains ("Vibrate", Printed ());
        UnityPlayer.Run (1);
        Assert.DoesNotContain ("Vibrate", Printed ());
    }

    [Fact]
    public void ContinueSpendsCoinsOrOpensTheCoinsScreen () {
        Play ();
        Climb ();
        example.Command ("hit");
        // One coin short of continueCost, Continue opens the coins screen in place of the dead
        // screen, and Back returns to the dead screen.
        Settings.Coins = game.continueCost - 1;
        example.Command ("click Continue");
        Assert.True (example.screens.coinsScreen.gameObject.activeSelf);
        Assert.False (example.screens.deadScreen.gameObject.activeSelf);
        example.Command ("click Back");
        Assert.True (example.screens.deadScreen.gameObject.activeSelf);

        // With exactly continueCost the coins drop to 0 and the run resumes with the ball at 6
        // over a new start platform at 5.25, 0.75 below it as at the start; Last picks the newest
        // platform.
        Settings.Coins = game.continueCost;
        example.Command ("click Continue");
        Assert.Equal (0, Settings.Coins);
        Assert.Equal (GameState.Active, GlobalParams.GAME_STATE);
        Assert.False (example.screens.deadScreen.gameObject.activeSelf);
        Assert.Equal (6, Ball.position.y);
        Assert.Equal (5.25f, GameObject.FindObjectsOfType<BoxCollider2D> ().Last (b => b.name == "StartPlatform(Clone)").transform.position.y);
        // The ball stays hidden for at least 0.9 s while the camera settles near 6, and is back by
        // 1.1 s.
        UnityPlayer.Run (0.9f);
        Assert.False (Ball.gameObject.activeInHierarchy);
        Assert.Equal (6, game.cam.transform.position.y, 1);
        UnityPlayer.Run (0.2f);
        Assert.True (Ball.gameObject.activeInHierarchy);
    }

    [Fact]
    public void AgainClearsTheSceneAndShowsAnInterstitialEverySecondRestart () {
        // Six rounds each end with Again; the interstitial prints only on the third and fifth, and
        // NOADS is set before the sixth round, which shows none.
        bool[] shown = new bool[6];
        for (int i = 0; i < 6; i++) {
            if (i == 5)
                PlayerPrefs.SetInt ("NOADS", 1);
            Play ();
            Climb ();
            example.Command ("hit");
            Printed ();
            example.Command ("click Again");
            shown[i] = Printed ().Contains ("Heyzap interstitial show");
        }
        Assert.Equal (new bool[] { false, false, true, false, true, false }, shown);

        // After the last Again and 0.2 s the scene holds no levels or pickups, the ball is back at
        // 0 and active, the camera at 0, and the game waits on the main screen.
        UnityPlayer.Run (0.2f);
        Assert.Empty (LevelsY ());
        Assert.Empty (PickupsY ());
        Assert.Equal (0, Ball.position.y);
        Assert.True (Ball.gameObject.activeInHierarchy);
        Assert.Equal (0, game.cam.transform.position.y);
        Assert.True (example.screens.mainScreen.gameObject.activeSelf);
        Assert.Equal (GameState.WaitStart, GlobalParams.GAME_STATE);
    }

    [Fact]
    public void LevelsComeEasierFirstAndGoRound () {
        LevelsDatabase db = game.levelsDB;
        db.InitBlocks ();
        DifficultyLevel[] order = Enumerable.Range (0, 4).Select (i => db.GetLevel (i).GetComponent<Level> ().high).ToArray ();

        // The first four levels handed out are two Easy and then two Medium.
        Assert.Equal (new[] { DifficultyLevel.Easy, DifficultyLevel.Easy, DifficultyLevel.Medium, DifficultyLevel.Medium }, order);
        // GetLevel(5) matching GetLevel(1), with four distinct levels among indexes 0 to 3, means
        // the index goes round every four.
        Assert.Same (db.GetLevel (1), db.GetLevel (5));
        Assert.Equal (4, Enumerable.Range (0, 4).Select (db.GetLevel).Distinct ().Count ());
    }
}
