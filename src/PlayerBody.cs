using UnityEngine;

/// <summary>
/// The ball; Unity's physics reports what it touches.
/// </summary>
public class PlayerBody : MonoBehaviour {
    public PlayerController player;

    void OnTriggerEnter2D (Collider2D other) {
        if (other.tag == Settings.deadZoneTag) {
            player.Die ();
        } else if (other.tag == Settings.pointTag) {
            Settings.Score++;
            other.gameObject.SetActive (false);
        }
    }
}
