using UnityEngine;

/// <summary>
/// A screen; Show(previous) keeps previous so that Back returns to it.
/// </summary>
public class BaseScene : MonoBehaviour {
    BaseScene previous;

    public void Show () {
        gameObject.SetActive (true);
    }

    public void Show (BaseScene previous) {
        previous.Hide ();
        this.previous = previous;
        Show ();
    }

    public void Hide () {
        gameObject.SetActive (false);
    }

    public void Back () {
        Hide ();
        if (previous != null) {
            previous.Show ();
        }
    }
}
