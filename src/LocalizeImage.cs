/*
 * Sets img's sprite once, at start, from db.Value: the sprite chosen for the system language.
 */
using UnityEngine;
using UnityEngine.UI;

public class LocalizeImage : MonoBehaviour {
    public Image img;
    public LanguageImgController db;
    // Use this for initialization
    void Start () {
        img.sprite = db.Value;
	}
}
