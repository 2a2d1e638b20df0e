/*
 * Plays the game-over clip once through its AudioSource; Awake makes this the static instance.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {
    public static SoundManager instance;

    public AudioSource source;
    public AudioClip gameOverClip;

    void Awake () {
        instance = this;
    }

    public void GameOver () {
        source.PlayOneShot (gameOverClip);
    }
}
