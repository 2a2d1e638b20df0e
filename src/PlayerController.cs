/*
 * Drives the ball's Rigidbody2D. Awake caches it and the ball's start position, then turns
 * simulation off, so body must be set before Awake. Jump acts only while EnablePlayer has
 * simulation on, and Die runs the gameOver listeners only in the Active state.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour {
    public PlayerBody body;
    public float jumpSpeed = 5f;
    public MyListener gameOver = new MyListener ();

    Rigidbody2D rb;
    Vector3 startPos;

    void Awake () {
        rb = body.GetComponent<Rigidbody2D> ();
        startPos = body.transform.position;
        DisablePlayer ();
    }

    public void Jump () {
        if (rb.simulated) {
            // Replaces the velocity and zeroes x too, so every jump starts at jumpSpeed upward.
            rb.velocity = new Vector2 (0, jumpSpeed);
        }
    }

    /// <summary>
    /// Only a death in the Active state ends the run, so a second touch changes nothing.
    /// </summary>
    public void Die () {
        if (GlobalParams.GAME_STATE == GameState.Active) {
            gameOver.Execute ();
        }
    }

    public void EnablePlayer () {
        rb.simulated = true;
    }

    public void DisablePlayer () {
        rb.simulated = false;
    }

    public void InitPlayer () {
        body.gameObject.SetActive (true);
        rb.velocity = Vector2.zero;
    }

    public void DestroyPlayer () {
        body.gameObject.SetActive (false);
    }

    public void ToStart () {
        body.transform.position = startPos;
    }
}
