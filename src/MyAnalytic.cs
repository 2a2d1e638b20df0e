using UnityEngine;

/// <summary>
/// Hands each event to every Analytic in the scene.
/// </summary>
public class MyAnalytic : MonoBehaviour {
    public static void CustomEventStatic (string eventType, string eventName, string value) {
        foreach (Analytic a in FindObjectsOfType<Analytic> ()) {
            a.CustomEvent (eventType, eventName, value);
        }
    }

    public static void ShowAdsStatic (string type, int count) {
        foreach (Analytic a in FindObjectsOfType<Analytic> ()) {
            a.ShowAds (type, count);
        }
    }
}
