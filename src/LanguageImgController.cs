/*
 * Holds one sprite per language and picks one by the device's system language. Russian gets
 * defaultImg. Any other language gets the first matching entry in lines, or else the first entry.
 * defaultImg is returned only when lines is empty.
 */
using System;
using UnityEngine;

[Serializable]
[CreateAssetMenu (fileName = "Image", menuName = "Frases/Frase img Language", order = 1)]
public class LanguageImgController : ScriptableObject {
    public Sprite defaultImg;
    public ImgValue[] lines;


    public Sprite Value
    {
        get
        {
            SystemLanguage lang = Application.systemLanguage;
            if (lang == SystemLanguage.Russian) {
                return this.defaultImg;
            }
            foreach(ImgValue s in this.lines)
            {
                if(s.language == lang)
                {
                    return s.val;
                }
            }
            if(lines.Length > 0)
            {
                return lines[0].val;
            }
            return defaultImg;
        }
    }
}
