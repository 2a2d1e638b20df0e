/*
 * Checks the four hazard kinds carried by the level prefabs in game.levelsDB at indexes 0 to 3: a
 * scrolling strip, a spinning ring, a pulsing scale and pointers that travel between points, plus
 * the clean-up when a pointer or a whole level is destroyed. Each test copies a prefab, runs the
 * UnityPlayer frame loop, and reads positions, angles or scales of the hazard's active dead-zone
 * children; Near compares floats within a tolerance.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class HazardTests : Scene {
    /// <summary>
    /// Copies level prefab number level, takes the first entry of its Level's components as the
    /// hazard, and runs one frame, so every new script has had Start, one FixedUpdate and one
    /// Update before the test looks.
    /// </summary>
    T Hazard<T> (int level) where T : ILevelComponent {
        T hazard = Object.Instantiate (game.levelsDB.levels[level]).GetComponent<Level> ().components[0] as T;
        UnityPlayer.Frame ();
        return hazard;
    }

    /// <summary>
    /// Direct children only, in child order; inactive children and children with other tags are
    /// left out.
    /// </summary>
    static Transform[] Parts (Component hazard) {
        return hazard.transform.Cast<Transform> ().Where (t => t.gameObject.activeSelf && t.tag == Settings.deadZoneTag).ToArray ();
    }

    [Fact]
    public void StripScrollsAndWraps () {
        RepeatedLevelComponent strip = Hazard<RepeatedLevelComponent> (0);
        // step is one frame's movement at 60 frames a second; adding it back undoes the frame run
        // inside Hazard, so each part's x moved by minus step from -1.75, 0, 1.75 and 3.5, which
        // lie 1.75 apart.
        float step = strip.moveSpeed / 60;
        Assert.Equal (new[] { -1.75f, 0, 1.75f, 3.5f }, Parts (strip).Select (t => t.localPosition.x + step), new Near ());

        UnityPlayer.Run (1);
        // After 61 frames in all, the parts must still lie 1.75 apart, between -2 and 3.25 within
        // 0.1; sorting by x keeps the check independent of which part wrapped round to the other
        // end.
        float[] xs = Parts (strip).Select (t => t.localPosition.x).OrderBy (x => x).ToArray ();
        Assert.Equal (new[] { -2, -0.25f, 1.5f, 3.25f }, xs, new Near (0.1f));
    }

    [Fact]
    public void RingSpreadsItsPartsAndSpins () {
        RotateLevelComponent ring = Hazard<RotateLevelComponent> (1);
        // The four parts are spread evenly, at z angles 0, 90, 180 and 270 in child order.
        Assert.Equal (new float[] { 0, 90, 180, 270 }, Parts (ring).Select (t => t.localEulerAngles.z));

        float before = ring.transform.localEulerAngles.z;
        // Half a second is 30 frames, so the expected gain of 30 × moveSpeed means the ring turns
        // by moveSpeed each frame, checked to 3 decimal places.
        UnityPlayer.Run (0.5f);
        Assert.Equal (before + 30 * ring.moveSpeed, ring.transform.localEulerAngles.z, 3);
    }

    [Fact]
    public void PulseGoesBetweenItsTwoScales () {
        ScaleLevelComponent pulse = Hazard<ScaleLevelComponent> (2);
        // Unlike the other hazards, the pulse's own object carries the dead-zone tag.
        Assert.Equal (Settings.deadZoneTag, pulse.tag);
        List<float> xs = new List<float> ();
        for (int i = 0; i < 180; i++) {
            UnityPlayer.Frame ();
            xs.Add (pulse.transform.localScale.x);
        }
        int top = xs.IndexOf (xs.Max ());
        // Exact values, 2 at the peak and 1 afterwards, mean the scale lands on its two ends
        // rather than passing near them, and the last sample above 1 means it has left 1 again by
        // the final frame.
        Assert.Equal (2, xs[top]);
        Assert.Equal (1, xs.Skip (top).Min ());
        Assert.True (xs.Last () > 1);
    }

    [Fact]
    public void PointersTravelTheirPointsInALoop () {
        PointerLevelComponent pointer = Hazard<PointerLevelComponent> (3);
        // Two active parts exist after 1.6 s.
        UnityPlayer.Run (1.6f);
        Assert.Equal (2, Parts (pointer).Length);

        Transform first = Parts (pointer)[0];
        List<int> visited = new List<int> ();
        for (int i = 0; i < 360; i++) {
            UnityPlayer.Frame ();
            // Vector3 == allows 1e-5, so a part counts as at a point only when it sits on it;
            // several frames in a row at the same point count once.
            int at = System.Array.FindIndex (pointer.points, p => p.localPosition == first.localPosition);
            if (at >= 0 && (visited.Count == 0 || visited.Last () != at))
                visited.Add (at);
        }
        // The first five distinct stops must be consecutive point indexes wrapping after 2, such
        // as 1, 2, 0, 1, 2, which holds when three points are visited in turn.
        Assert.Equal (Enumerable.Range (visited[0], 5).Select (i => i % 3), visited.Take (5));
    }

    [Fact]
    public void DestroyedPointerMakesNoMoreCopies () {
        PointerLevelComponent pointer = Hazard<PointerLevelComponent> (3);
        // Two seconds after Destroy no PointerObjectController may be left, neither the copies
        // already out nor new ones.
        pointer.Destroy ();
        UnityPlayer.Run (2);
        Assert.Empty (Object.FindObjectsOfType<PointerObjectController> ());
    }

    [Fact]
    public void DestroyedLevelTakesItsHazardsAway () {
        // Every level prefab is copied and run for 2 s, so all hazards are going before the levels
        // are destroyed.
        foreach (GameObject prefab in game.levelsDB.levels) {
            Object.Instantiate (prefab);
        }
        UnityPlayer.Run (2);
        foreach (Level level in Object.FindObjectsOfType<Level> ()) {
            level.Destroy ();
        }
        // Waiting 0.2 s, 12 frames, leaves room for destroys due after a delay, since the stub
        // removes an object only at the end of the frame in which its time comes; after that no
        // dead-zone collider and no Level may be left.
        UnityPlayer.Run (0.2f);
        Assert.DoesNotContain (Object.FindObjectsOfType<Collider2D> (), c => c.tag == Settings.deadZoneTag);
        Assert.Empty (Object.FindObjectsOfType<Level> ());
    }

    /// <summary>
    /// Float comparer with a tolerance; GetHashCode returns 0 for every value, so a hash-based
    /// caller always falls through to Equals, since values within the tolerance could hash
    /// differently.
    /// </summary>
    class Near : IEqualityComparer<float> {
        readonly float tolerance;

        public Near (float tolerance = 0.001f) {
            this.tolerance = tolerance;
        }

        public bool Equals (float a, float b) {
            return System.Math.Abs (a - b) < tolerance;
        }

        public int GetHashCode (float f) {
            return 0;
        }
    }
}
