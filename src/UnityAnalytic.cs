/*
 * Sends each analytic call as a Unity Analytics custom event carrying a one-entry parameter
 * dictionary.
 */
using UnityEngine;
using UnityEngine.Analytics;
using System.Collections.Generic;

public class UnityAnalytic : Analytic
{
    void Start()
    {
        // analyticName becomes the runtime type's full name.
        analyticName = GetType().ToString();
    }

    public override void ButtonClick(string btnKey)
    {
        Dictionary<string, object> d = new Dictionary<string, object>();
        d.Add("click", btnKey);
        Analytics.CustomEvent("Buttons", d);
    }

    public override void ShowAds(string type, int count)
    {
        Dictionary<string, object> d = new Dictionary<string, object>();
        // The ad type is the parameter key and the count its value; for example, ShowAds("Video",
        // 3) sends event ADS with {Video: 3}.
        d.Add(type, count);
        Analytics.CustomEvent("ADS", d);
    }

    public override void OpenScene(string sceneName)
    {
        Dictionary<string, object> d = new Dictionary<string, object>();
        d.Add("open", sceneName);
        Analytics.CustomEvent("Scene", d);
    }

    public override void CustomEvent(string eventType, string eventName, string value)
    {
        Dictionary<string, object> d = new Dictionary<string, object>();
        d.Add(eventName, value);
        Analytics.CustomEvent(eventType, d);
    }

    public override void CustomEvent(string eventType)
    {
        Dictionary<string, object> d = new Dictionary<string, object>();
        // The event name doubles as the single key, with the value 1.
        d.Add(eventType, 1);
        Analytics.CustomEvent(eventType, d);
    }
}
