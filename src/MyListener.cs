/*
 * Keeps parameterless callbacks and calls them in the order added; a duplicate runs once per
 * addition.
 */
using System.Collections.Generic;

public class MyListener {
    List<emptyDelegate> listeners = new List<emptyDelegate> ();

    public void AddListener (emptyDelegate e) {
        listeners.Add (e);
    }

    public void Execute () {
        foreach (emptyDelegate e in listeners) {
            e ();
        }
    }
}
