/*
 * The base for analytics back ends: each subclass reports button clicks, shown ads, opened scenes
 * and custom events its own way.
 */
using UnityEngine;

public abstract class Analytic : MonoBehaviour {
    public string analyticName;

    public abstract void ButtonClick (string btnKey);
    public abstract void ShowAds (string type, int count);
    public abstract void OpenScene (string sceneName);
    public abstract void CustomEvent (string eventType, string eventName, string value);
    public abstract void CustomEvent (string eventType);
}
