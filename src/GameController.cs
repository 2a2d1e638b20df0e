/*
 * Runs one climbing session from start to restart. StartGame puts a start platform under the
 * player, stacks minLevels level prefabs upward with a random point object halfway between each,
 * and sets the state to Active. While the game is active, FixedUpdate calls NextLevel each time
 * the player reaches the newest level, so the stack keeps growing upward and the oldest level and
 * point are dropped. The player's gameOver event leads to GameOver. From there, ContinueCoins or
 * Continue put the player back on an existing level, while Again clears everything and waits for a
 * new start. The levels, pointsOnScene, actPos and index fields are advanced by InitLevel and
 * reset by ClearScene and Again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

public class GameController : MonoBehaviour {
    public CameraController cam;
    public InputController input;
    public PlayerController player;
    public LevelsDatabase levelsDB;
    [Header("Start platform prefab")]
    public GameObject startPlatform;
    /// <summary>
    /// The one live copy of the start platform; InitStartPlatform destroys it before making a new
    /// one.
    /// </summary>
    GameObject startPlatformOnScene;
    [Header("Расстояние между уровнями")]
    public float levelsDelta;
    [Header("Points")]
    public GameObject[] points;
    /// <summary>
    /// Y where the next level is placed; grows by levelsDelta per level and is reset from
    /// startActPos on restart.
    /// </summary>
    public float actPos;
    /// <summary>
    /// actPos as captured in Start; ClearScene restores it so each new run stacks levels from the
    /// same height.
    /// </summary>
    float startActPos;
    /// <summary>
    /// Slot passed to levelsDB.GetLevel. It moves past every placed level and every skipped null
    /// slot, and Again resets it to 0.
    /// </summary>
    int index;

    /// <summary>
    /// Loop flag for GameOverVibration: GameOver sets it and StopVibration clears it.
    /// </summary>
    bool vibrate;
    int restartCount;
    int adsFrequency = 2;
    public int continueCost = 10;

    [Range(2,10)]
    public int minLevels = 2;

    /// <summary>
    /// Oldest first. InitLevel adds to this list and to pointsOnScene together, and NextLevel and
    /// ClearLevels remove from both, so the two lists stay in step.
    /// </summary>
    List<GameObject> levels = new List<GameObject> ();
    List<GameObject> pointsOnScene = new List<GameObject> ();

    void Start () {
        adsFrequency = Settings.instance.adsFrequency;

        levelsDB.InitBlocks ();
        // Captured before any level is placed, so it is the base height of the stack.
        startActPos = actPos;

        input.AddTouchHandler (player.Jump);
        player.gameOver.AddListener (GameOver);
    }

    /// <summary>
    /// Example: with actPos 0, levelsDelta 5 and minLevels 2, levels go to y 0 and 5, points to 2.5
    /// and 7.5, and actPos ends at 10.
    /// </summary>
    public void StartGame () {
        Settings.Score = 0;
        InitStartPlatform ();
        player.EnablePlayer ();

        for (int i = 0; i < minLevels; i++) {
            InitLevel ();
        }

        player.InitPlayer ();
        GlobalParams.GAME_STATE = GameState.Active;

        
    }


    

    /// <summary>
    /// Returns the Y of the second-newest point. If reading it throws, it uses the newest point
    /// instead. It returns 1 when there are fewer than two points, or when both reads fail.
    /// </summary>
    public float DistancePoint () {
        float dist = 1;
        if (pointsOnScene.Count > 1) {
            try {
                dist = pointsOnScene[pointsOnScene.Count - 2].transform.position.y;
            } catch {
                try {
                    dist = pointsOnScene[pointsOnScene.Count - 1].transform.position.y;
                } catch {
                }
            }
        }
        return dist;

    }

    /// <summary>
    /// Places the platform so that its centre is the player's collider radius plus half its box
    /// height below the player's centre. Example: player at y 0, radius 0.5 and box height 1 put it
    /// at y -1. The collider sizes are read without scale.
    /// </summary>
    void InitStartPlatform () {
        if (startPlatformOnScene != null)
        {
            Destroy(startPlatformOnScene);
            startPlatformOnScene = null;
        }
        Vector3 pos = player.body.transform.position;

        float playerRadius = player.body.GetComponent<CircleCollider2D>().radius;
        float platformHeight = startPlatform.GetComponent<BoxCollider2D>().size.y/2;


        pos.y -= playerRadius;
        pos.y -= platformHeight;

        startPlatformOnScene = Instantiate(startPlatform);
        startPlatformOnScene.transform.position = pos;
        startPlatformOnScene.SetActive(true);
    }

    void FixedUpdate () {
        // The Count check avoids indexing the list while it is empty after ClearLevels.
        if (GlobalParams.GAME_STATE == GameState.Active && levels.Count > 0) {
            float playerPos = player.body.transform.localPosition.y;
            float levelPos = levels[levels.Count - 1].transform.localPosition.y;
            if (playerPos >= levelPos) { NextLevel (); }
        }
    }

    /// <summary>
    /// Removes the oldest level only when more than minLevels exist. So the first call after
    /// StartGame only adds a level, and each later call swaps the oldest level and point for a new
    /// one, keeping minLevels + 1.
    /// </summary>
    public void NextLevel () {
        if (levels.Count > minLevels && levels.Count != 0) {
            GameObject oldLevel = levels[0];
            Debug.Log("Delete " + oldLevel.name);
            oldLevel.GetComponent<Level>().Destroy();
            levels.Remove(oldLevel);

            InitLevel();

            GameObject oldPoint = pointsOnScene.First();
            pointsOnScene.Remove(oldPoint);
            Destroy(oldPoint);
        } else {
            InitLevel();
        }
    }

    /// <summary>
    /// Skips null database slots, trying at most 10 more indices. It then places the level at
    /// actPos and its point at actPos + levelsDelta/2, and raises actPos by levelsDelta for the
    /// next level.
    /// </summary>
    void InitLevel () {
        GameObject prefab = levelsDB.GetLevel (index);
        int nullCheck = 0;
        while (prefab == null && nullCheck<10) {
            index++;
            nullCheck++;

            prefab = levelsDB.GetLevel (index);
        }
        
        GameObject level = Instantiate (prefab);


        levels.Add (level);

        level.transform.position = new Vector3 (level.transform.position.x, actPos,
            level.transform.position.z);
        index++;

        GameObject point = Instantiate(points[Random.Range(0, points.Length)]);
        // Layer 0 is Unity's Default layer, whatever layer the prefab had.
        point.layer = 0;
        point.transform.position = new Vector3(point.transform.position.x, actPos + levelsDelta / 2f, point.transform.position.z);
        pointsOnScene.Add(point);
        actPos += levelsDelta;
    }

    void ClearLevels () {


        foreach (GameObject level in levels) {
            // Goes through Level.Destroy so that each component also removes the objects it
            // spawned.
            level.GetComponent<Level> ().Destroy ();
        }
        levels.Clear ();

        foreach (GameObject point in pointsOnScene ) {
            Destroy(point);
        }
        pointsOnScene.Clear ();
    }


    /// <summary>
    /// The state becomes GameOver before the dead screen shows, so InputController stops passing
    /// taps to the player.
    /// </summary>
    public void GameOver () {

        player.DestroyPlayer ();

        Settings.GamesCount++;
        MyAnalytic.CustomEventStatic ("Death", "total_games", Settings.GamesCount.ToString ());

        SoundManager.instance.GameOver ();
        vibrate = true;
        StartCoroutine (GameOverVibration ());
        // Ends the per-frame vibration loop after half a second.
        StartCoroutine (StopVibration (0.5f));

        GlobalParams.GAME_STATE = GameState.GameOver;

        SceneController.instance.deadScreen.Show ();
    }
    IEnumerator StopVibration (float t) {
        yield return new WaitForSeconds (t);
        vibrate = false;
    }
    /// <summary>
    /// Vibrates every frame until StopVibration clears vibrate.
    /// </summary>
    IEnumerator GameOverVibration () {
        while (vibrate) {
            Handheld.Vibrate ();
            yield return null;
        }
    }

    /// <summary>
    /// With enough coins, it pays continueCost and continues. Otherwise it swaps the dead screen
    /// for the coins screen and passes the dead screen to Show.
    /// </summary>
    public void ContinueCoins () {
        if (Settings.Coins >= continueCost) {
            Settings.Coins -= continueCost;
            Continue ();
        } else {
            SceneController.instance.deadScreen.Hide ();
            SceneController.instance.coinsScreen.Show (SceneController.instance.deadScreen);
        }
    }

    /// <summary>
    /// Uses levels[1] when more than two levels exist, otherwise levels[0]. It puts the player half
    /// a levelsDelta below that level, where a point object sits. Example: a level at y 10 with
    /// delta 5 gives y 7.5.
    /// </summary>
    public void Continue () {
        int levelIndex = 0;
        if (levels.Count > 2) {
            levelIndex = 1;
        }

        Vector3 posNew = levels[levelIndex].transform.position;
        posNew.y -= levelsDelta / 2;

        player.body.transform.position = posNew;
        cam.NewPos (posNew);

        InitStartPlatform ();

        // The state is Active at once, but the player is only re-initialised and enabled a second
        // later.
        StartCoroutine (ActivatePlayer (1.0f));
        GlobalParams.GAME_STATE = GameState.Active;

        SceneController.instance.deadScreen.Hide ();
    }
    IEnumerator ActivatePlayer (float t) {
        yield return new WaitForSeconds (t);
        player.InitPlayer ();
        player.EnablePlayer ();
    }
    /// <summary>
    /// Resets the level source first, so the next StartGame draws levels from index 0 again.
    /// </summary>
    public void Again () {
        levelsDB.InitBlocks ();
        index = 0;
        // restartCount counts the earlier restarts, so with adsFrequency 2 an ad shows on the 3rd,
        // 5th, ... restart, never on the first two.
        if (restartCount != 0 && restartCount % adsFrequency == 0 && !Settings.NOADS) {
            HeyzappAds.ShowInterstitialAd ();
        }

        // WaitStart is set before the scene is cleared, so FixedUpdate and the input stop acting
        // on the run.
        GlobalParams.GAME_STATE = GameState.WaitStart;
        ClearScene ();

        player.DisablePlayer ();
        player.InitPlayer ();
        player.ToStart ();

        InitStartPlatform ();


        SceneController.instance.deadScreen.Hide ();
        SceneController.instance.mainScreen.Show ();

        restartCount++;
    }

    void ClearScene () {
        actPos = startActPos;
        ClearLevels ();
        cam.ToStart ();
    }

}
