using UnityEngine;

public class Settings : MonoBehaviour {
    public static Settings instance;

    public static string deadZoneTag = "DeadZone";
    public static string pointTag = "Point";

    /// <summary>
    /// Points of the current run; not saved.
    /// </summary>
    public static int Score;

    public int adsFrequency = 2;

    void Awake () {
        instance = this;
    }

    public static int Coins {
        get { return PlayerPrefs.GetInt ("Coins"); }
        set { PlayerPrefs.SetInt ("Coins", value); }
    }

    public static int GamesCount {
        get { return PlayerPrefs.GetInt ("GamesCount"); }
        set { PlayerPrefs.SetInt ("GamesCount", value); }
    }

    /// <summary>
    /// Bought in the store, which this build has not: nothing sets it.
    /// </summary>
    public static bool NOADS {
        get { return PlayerPrefs.GetInt ("NOADS") == 1; }
    }
}
