using UnityEngine;
using UnityEngine.Analytics;
using System.Collections.Generic;

public class UnityAnalytic : Analytic
{
    void Start()
    {
        analyticName = GetType().ToString();
    }

    public override void ButtonClick(string btnKey)
    {
        string type = "Buttons";
        Dictionary<string, object> d = new Dictionary<string, object>();
        d.Add("click", btnKey);
        Analytics.CustomEvent(type, d);
    }

    /// <summary>
    /// Sends one ADS event keyed by ad type, e.g. {"Interstitial": 3}.
    /// </summary>
    public override void ShowAds(string type, int count)
    {
        string type2 = "ADS";
        Dictionary<string, object> d = new Dictionary<string, object>();
        d.Add(type, count);
        Analytics.CustomEvent(type2, d);
    }

    public override void OpenScene(string sceneName)
    {
        string type = "Scene";
        Dictionary<string, object> d = new Dictionary<string, object>();
        d.Add("open", sceneName);
        Analytics.CustomEvent(type, d);
    }

    public override void CustomEvent(string eventType, string eventName, string value)
    {
        string type = eventType;
        Dictionary<string, object> d = new Dictionary<string, object>();
        d.Add(eventName, value);
        Analytics.CustomEvent(type, d);
    }

    /// <summary>
    /// The event type is also its only key, with value 1, e.g. "Level" gives {"Level": 1}.
    /// </summary>
    public override void CustomEvent(string eventType)
    {
        string type = eventType;
        Dictionary<string, object> d = new Dictionary<string, object>();
        d.Add(eventType, 1);
        Analytics.CustomEvent(type, d);
    }
}
