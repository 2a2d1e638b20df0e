/*
 * Holds the scene screens for global access through the static instance. Because instance is set
 * in Start, code that runs earlier sees null.
 */
using UnityEngine;

public class SceneController : MonoBehaviour {

	public static SceneController instance;

	public MainScene mainScreen;
	public DeadScene deadScreen;
	public CoinsScene coinsScreen;
	public SettingsScene settingsScreen;
	public GameScene gameScreen;
	public AboutScene aboutScreen;


	void Start()
	{
		instance = this;
	}
}
