// The Unity player's part: builds in code what the game's scene would hold, art left blank, and
// runs it on commands read one a line from standard input.
using System;
using System.Linq;
using Heyzap;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Wires every object by hand in the constructor and then answers commands. game, player and
/// screens stay public so that Command, Touch and State can reach the running scene.
/// </summary>
public class Example {
    public GameController game;
    public PlayerController player;
    public SceneController screens;

    /// <summary>
    /// Reads until standard input ends. Each line is trimmed first, so leading or trailing spaces
    /// never change the command word.
    /// </summary>
    static void Main () {
        Example example = new Example ();
        string line;
        while ((line = Console.ReadLine ()) != null) {
            example.Command (line.Trim ());
        }
    }

    public Example () {
        GameObject scene = new GameObject ("Scene");
        // Kept inactive while building. The GameObject stub enables a MonoBehaviour on
        // AddComponent only when its object is live, so no component starts before its fields,
        // such as PlayerController's body, are filled in.
        scene.SetActive (false);

        player = Add<PlayerController> ("Player", scene);
        PlayerBody body = Add<PlayerBody> ("Ball", player.gameObject);
        // PlayerController.Awake fetches this Rigidbody2D, so it must exist before the scene is
        // activated.
        body.gameObject.AddComponent<Rigidbody2D> ();
        body.gameObject.AddComponent<CircleCollider2D> ();
        // The two are linked both ways. PlayerBody calls player.Die on a dead-zone touch, and
        // PlayerController moves, jumps and hides the ball through body.
        body.player = player;
        player.body = body;
        player.jumpSpeed = 6;

        CameraController cam = Add<CameraController> ("Camera", scene);
        cam.transform.position = cam.startPos = new Vector3 (0, 0, -10);
        cam.speed = 5;
        cam.target = body.transform;
        cam.bodyPlayer = body;

        game = Add<GameController> ("Game", scene);
        game.cam = cam;
        game.player = player;
        game.input = game.gameObject.AddComponent<InputController> ();
        // Settings and SoundManager set their static instance in Awake.
        game.gameObject.AddComponent<Settings> ();
        SoundManager sound = game.gameObject.AddComponent<SoundManager> ();
        sound.source = game.gameObject.AddComponent<AudioSource> ();
        // The clip has only a name. SoundManager.GameOver plays it through the AudioSource stub,
        // which prints that name.
        sound.gameOverClip = new AudioClip { name = "game over" };
        game.gameObject.AddComponent<MyAnalytic> ();
        game.gameObject.AddComponent<UnityAnalytic> ();
        HeyzappAds ads = game.gameObject.AddComponent<HeyzappAds> ();
        game.levelsDelta = 4;
        game.actPos = 4;
        // Two Easy and two Medium level prefabs. InitBlocks sorts by difficulty and shuffles ties,
        // so a run's order is Strip and Ring in either order, then Pulse and Pointer in either
        // order.
        ScriptableObject.CreateInstance<LevelsDatabase> ().levels = new GameObject[] { Strip (), Ring (), Pulse (), Pointer () };
        game.levelsDB = LevelsDatabase.Instance;
        GameObject point = UnityPlayer.Prefab ("Pickup");
        // PlayerBody checks this tag to count a point, and the pick command and State search by
        // it.
        point.tag = Settings.pointTag;
        // Touch and State find pickups through Collider2D, so a pickup needs one.
        point.AddComponent<CircleCollider2D> ();
        game.points = new GameObject[] { point };
        game.startPlatform = UnityPlayer.Prefab ("StartPlatform");
        game.startPlatform.AddComponent<BoxCollider2D> ().size = new Vector2 (3, 0.5f);

        screens = Add<SceneController> ("Screens", scene);
        screens.mainScreen = Add<MainScene> ("MainScreen", screens.gameObject);
        screens.deadScreen = Add<DeadScene> ("DeadScreen", screens.gameObject);
        screens.coinsScreen = Add<CoinsScene> ("CoinsScreen", screens.gameObject);
        screens.settingsScreen = Add<SettingsScene> ("SettingsScreen", screens.gameObject);
        screens.gameScreen = Add<GameScene> ("GameScreen", screens.gameObject);
        screens.aboutScreen = Add<AboutScene> ("AboutScreen", screens.gameObject);
        // Only the main screen starts active; BaseScene.Show turns the others on later.
        foreach (Transform t in screens.transform) {
            t.gameObject.SetActive (t == screens.mainScreen.transform);
        }
        Button ("Play", screens.mainScreen, () => {
            screens.mainScreen.Hide ();
            screens.gameScreen.Show ();
            game.StartGame ();
        });
        // Show with a previous screen hides the main screen and records it, so the settings Back
        // button returns there.
        Button ("Settings", screens.mainScreen, () => screens.settingsScreen.Show (screens.mainScreen));
        Button ("AdsTest", screens.settingsScreen, ads.OpenAdsTest);
        Button ("Back", screens.settingsScreen, screens.settingsScreen.Back);
        Button ("About", screens.mainScreen, () => screens.aboutScreen.Show (screens.mainScreen));
        Button ("Back", screens.aboutScreen, screens.aboutScreen.Back);
        LocalizeImage logo = Add<LocalizeImage> ("Logo", screens.mainScreen.gameObject);
        logo.img = logo.gameObject.AddComponent<Image> ();
        logo.db = ScriptableObject.CreateInstance<LanguageImgController> ();
        logo.db.defaultImg = new Sprite { name = "logo ru" };
        logo.db.lines = new ImgValue[] { new ImgValue { language = SystemLanguage.English, val = new Sprite { name = "logo en" } } };
        CitationController citation = Add<CitationController> ("Citation", screens.aboutScreen.gameObject);
        citation.label = Add<Text> ("Quote", citation.gameObject);
        citation.author = Add<Text> ("Author", citation.gameObject);
        citation.citates = new LanguageController[] { Phrase ("Выше только небо", "Only the sky is higher"), Phrase ("Прыгай", "Jump") };
        citation.authors = new LanguageController[] { Phrase ("Аноним", "Anonymous"), Phrase ("Мяч", "The ball") };
        Button ("Site", screens.aboutScreen, null).AddComponent<OpenUrl> ().url = "https://example.org/climber";
        SendMailController mail = Button ("Mail", screens.aboutScreen, null).AddComponent<SendMailController> ();
        // Button was given null, so the listener is added here, once the SendMailController it
        // calls exists.
        mail.GetComponent<Button> ().onClick.AddListener (mail.SendMail);
        mail.mail = "climber@example.org";
        mail.subject = "Climber feedback";
        mail.body = "Hello team,\nthe ball jumps well.";
        Text russianOnly = Add<Text> ("RussianOnly", screens.aboutScreen.gameObject);
        russianOnly.text = "Сделано в России";
        russianOnly.gameObject.AddComponent<DisableObjectController> ().language = new SystemLanguage[] { SystemLanguage.Russian };
        Add<Text> ("FPS", screens.gameScreen.gameObject).gameObject.AddComponent<FPSprofiler> ();
        Button ("Continue", screens.deadScreen, game.ContinueCoins);
        Button ("Again", screens.deadScreen, game.Again);
        Button ("Back", screens.coinsScreen, screens.coinsScreen.Back);

        // Free coins for a rewarded video: an icon while one is ready, a label while none is.
        ShowButtonAdsController free = Button ("FreeCoins", screens.coinsScreen, null).AddComponent<ShowButtonAdsController> ();
        free.type = AdsType.Rewarded;
        AddCoinsController pay = free.gameObject.AddComponent<AddCoinsController> ();
        // The reward equals the game's continue cost as read while building.
        pay.coinsCount = game.continueCost;
        free.handler = pay;
        free.jointObjects = new GameObject[] { Add<Image> ("VideoIcon", free.gameObject).gameObject };
        Text noVideo = Add<Text> ("NoVideo", free.gameObject);
        noVideo.text = "No video yet";
        noVideo.gameObject.SetActive (false);
        free.nonAdsObjects = new GameObject[] { noVideo.gameObject };
        ButtonRewardedVideo rewarded = Add<ButtonRewardedVideo> ("RewardedHolder", screens.coinsScreen.gameObject);
        // A method group for a static method, so the ads object built above plays no part in it.
        rewarded.btn = Button ("RewardedVideo", rewarded, HeyzappAds.ShowRewardedVideoAd);
        ButtonVideoShow video = Add<ButtonVideoShow> ("VideoHolder", screens.coinsScreen.gameObject);
        video.btn = Button ("Video", video, HeyzappAds.ShowVideoAd);

        // Activation enables every MonoBehaviour on live objects under the root, now with all
        // fields set. The screens hidden above are not live, so their components wait until shown.
        scene.SetActive (true);
        UnityPlayer.Frame ();
    }

    /// <summary>
    /// Creates a named child object and adds T to it. While the parent tree is inactive the stub
    /// does not enable T, so fields can still be set first.
    /// </summary>
    static T Add<T> (string name, GameObject parent) where T : Component, new() {
        GameObject o = new GameObject (name);
        o.transform.parent = parent.transform;
        return o.AddComponent<T> ();
    }

    /// <summary>
    /// Adds a Button under parent's object and returns its GameObject so callers can chain
    /// AddComponent. A null click adds no listener.
    /// </summary>
    static GameObject Button (string name, Component parent, UnityAction click) {
        Button button = Add<Button> (name, parent.gameObject);
        if (click != null) {
            button.onClick.AddListener (click);
        }
        return button.gameObject;
    }

    /// <summary>
    /// Russian becomes the fallback text and English the single entry in lines.
    /// </summary>
    static LanguageController Phrase (string russian, string english) {
        LanguageController phrase = ScriptableObject.CreateInstance<LanguageController> ();
        phrase.defaultStr = russian;
        phrase.lines = new StringValue[] { new StringValue { language = SystemLanguage.English, val = english } };
        return phrase;
    }

    // A level prefab with its hazard on a child.
    static T Level<T> (string name, DifficultyLevel high) where T : ILevelComponent, new() {
        // high is what LevelsDatabase.InitBlocks sorts by. The hazard is the level's only
        // component and is returned, so callers reach the prefab through hazard.transform.parent.
        Level level = UnityPlayer.Prefab (name).AddComponent<Level> ();
        level.high = high;
        T hazard = Add<T> ("Hazard", level.gameObject);
        level.components = new ILevelComponent[] { hazard };
        return hazard;
    }

    // The hazard's template part, copied by the hazard as children of its own.
    static GameObject Part (Component hazard) {
        // The BoxCollider2D keeps the stub's default size of 1 by 1.
        return Add<BoxCollider2D> ("Part", hazard.gameObject).gameObject;
    }

    static GameObject Strip () {
        RepeatedLevelComponent strip = Level<RepeatedLevelComponent> ("Strip", DifficultyLevel.Easy);
        strip.component = Part (strip);
        strip.componentCount = 4;
        strip.moveSpeed = 2;
        return strip.transform.parent.gameObject;
    }

    static GameObject Ring () {
        RotateLevelComponent ring = Level<RotateLevelComponent> ("Ring", DifficultyLevel.Easy);
        ring.component = Part (ring);
        ring.parent = ring.gameObject;
        ring.componentCount = 4;
        ring.moveSpeed = 2;
        return ring.transform.parent.gameObject;
    }

    static GameObject Pulse () {
        ScaleLevelComponent pulse = Level<ScaleLevelComponent> ("Pulse", DifficultyLevel.Medium);
        // This hazard has no Part. Its own circle collider is what scales, from 1 to 2 in x and y
        // with z kept at 1.
        pulse.gameObject.AddComponent<CircleCollider2D> ();
        pulse.smallScale = new Vector3 (1, 1, 1);
        pulse.bigScale = new Vector3 (2, 2, 1);
        pulse.speedScale = 1;
        pulse.lerp = LerpType.MoveTowards;
        return pulse.transform.parent.gameObject;
    }

    static GameObject Pointer () {
        PointerLevelComponent pointer = Level<PointerLevelComponent> ("Pointer", DifficultyLevel.Medium);
        pointer.component = Part (pointer);
        pointer.count = 2;
        pointer.speed = 2;
        pointer.dltStart = 2;
        pointer.delayCreation = 1;
        pointer.points = new Transform[3];
        for (int i = 0; i < 3; i++) {
            pointer.points[i] = new GameObject ("Point" + i).transform;
            pointer.points[i].parent = pointer.transform;
            // The points form a small arch: i = 0, 1, 2 give local positions (-1, 0), (0, 1) and
            // (1, 0).
            pointer.points[i].localPosition = new Vector3 (i - 1, i % 2, 0);
        }
        return pointer.transform.parent.gameObject;
    }

    /// <summary>
    /// Splits at the first space only, so the argument may itself hold spaces. wait and click need
    /// that argument, and an empty or unrecognised line falls to the default case.
    /// </summary>
    public void Command (string line) {
        string[] words = line.Split (new char[] { ' ' }, 2);
        switch (words[0]) {
        case "tap":
            UnityPlayer.Touch ();
            UnityPlayer.Frame ();
            break;
        case "wait":
            // Parsed with the invariant culture, so wait 1.5 reads a decimal point on any machine
            // locale.
            UnityPlayer.Run (float.Parse (words[1], System.Globalization.CultureInfo.InvariantCulture));
            break;
        case "click":
            // Matches by name alone. Back exists on the settings, about and coins screens, so
            // whichever of them FindObjectsOfType returns first is clicked.
            Button button = GameObject.FindObjectsOfType<Button> ().FirstOrDefault (b => b.name == words[1]);
            if (button == null) {
                Console.WriteLine ("no active button " + words[1]);
            } else {
                // Calls the button's listeners in the order they were added, as a click would.
                button.onClick.Invoke ();
            }
            break;
        case "hit":
            Touch (Settings.deadZoneTag);
            break;
        case "pick":
            Touch (Settings.pointTag);
            break;
        case "state":
            State ();
            break;
        default:
            Console.WriteLine ("unknown command " + line);
            break;
        }
    }

    // What Unity's physics would report: the ball touches the nearest collider with this tag.
    void Touch (string tag) {
        // Distance is measured in 3D from the ball with no upper limit, so the nearest tagged
        // collider is used however far away it is.
        Vector3 ball = player.body.transform.position;
        Collider2D nearest = GameObject.FindObjectsOfType<Collider2D> ().Where (c => c.tag == tag)
            .OrderBy (c => (c.transform.position - ball).magnitude).FirstOrDefault ();
        if (nearest == null) {
            Console.WriteLine ("nothing tagged " + tag);
        } else {
            // PlayerBody.OnTriggerEnter2D then acts on the tag. A dead zone calls player.Die; a
            // point adds one to Score and hides the pickup.
            player.body.gameObject.SendMessage ("OnTriggerEnter2D", nearest);
        }
    }

    void State () {
        // Die checks GlobalParams.GAME_STATE, so a hit runs the gameOver listeners only while this
        // prints Active.
        Console.WriteLine ("state {0} score {1} coins {2} games {3}", GlobalParams.GAME_STATE, Settings.Score, Settings.Coins, Settings.GamesCount);
        // The ball shows as hidden once its object is inactive, as after
        // PlayerController.DestroyPlayer.
        Console.WriteLine ("ball y {0:0.00}{1} camera y {2:0.00}", player.body.transform.position.y,
            player.body.gameObject.activeInHierarchy ? "" : " (hidden)", game.cam.transform.position.y);
        // In the Heyzap stub an ad kind is ready only after a Fetch that follows HeyzapAds.Start,
        // and only until it is shown.
        Console.WriteLine ("ads ready: interstitial {0} video {1} rewarded {2}", HZInterstitialAd.IsAvailable (), HZVideoAd.IsAvailable (), HZIncentivizedAd.IsAvailable ());
        foreach (Level level in GameObject.FindObjectsOfType<Level> ()) {
            Console.WriteLine ("level {0} y {1:0.00}", level.name, level.transform.position.y);
        }
        foreach (Collider2D c in GameObject.FindObjectsOfType<Collider2D> ().Where (c => c.tag == Settings.pointTag)) {
            Console.WriteLine ("pickup y {0:0.00}", c.transform.position.y);
        }
        Console.WriteLine ("screens " + string.Join (" ", GameObject.FindObjectsOfType<BaseScene> ().Select (s => s.name)));
        foreach (Text t in GameObject.FindObjectsOfType<Text> ()) {
            Console.WriteLine ("text {0}: {1}", t.name, t.text);
        }
        foreach (Image i in GameObject.FindObjectsOfType<Image> ()) {
            Console.WriteLine ("image {0}: {1}", i.name, i.sprite);
        }
    }
}
