/*
 * Collects tap handlers in a MyListener and runs them on each new first touch, only while the
 * state is Active. Start also registers the empty DebugMsg handler.
 */
using UnityEngine;

public class InputController : MonoBehaviour {
    MyListener clickEvent = new MyListener ();
    void Start () {
        AddTouchHandler (DebugMsg);
    }
    public void AddTouchHandler (emptyDelegate e)
    {
        clickEvent.AddListener (e);
    }

    void DebugMsg () {
    }

    void Update () {
        if (GlobalParams.GAME_STATE == GameState.Active && Input.touchCount > 0
            && Input.GetTouch (0).phase == TouchPhase.Began) {
            ClickEvent ();
        }
    }

    void ClickEvent () {
        clickEvent.Execute ();
    }
}
