/*
 * Pairs a language with the sprite to show for it.
 */
using System;
using UnityEngine;

[Serializable]
public class ImgValue {
    public SystemLanguage language;
    public Sprite val;
}
