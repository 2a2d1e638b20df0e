/*
 * Gives each ScriptableObject subtype one shared instance, found on demand.
 */
using UnityEngine;
using System.Linq;

public abstract class SingletonScriptableObject<T> : ScriptableObject where T : ScriptableObject {
    private static T _instance;
    public static T Instance {
        get {
            if (!_instance) {
                // Searches all loaded objects of type T on first access, or after the cached one
                // is destroyed. The result is null if none is loaded.
                _instance = Resources.FindObjectsOfTypeAll<T>().FirstOrDefault();
            }
            return _instance;
        }
    }
}
