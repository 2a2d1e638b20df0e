/*
 * Base component whose Event does nothing unless a subclass overrides it.
 */
using UnityEngine;

public abstract class MyHandler : MonoBehaviour {
    public virtual void Event() {}
}
