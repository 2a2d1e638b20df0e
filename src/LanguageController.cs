/*
 * Holds one phrase in several languages and picks one by the device's system language. Russian
 * gets defaultStr. Any other language gets the first entry in lines with that language, or else
 * the first entry. defaultStr is returned only when lines is empty.
 */
using System;
using UnityEngine;

[Serializable]
[CreateAssetMenu (fileName = "Frase", menuName = "Frases/Frase Language", order = 1)]
public class LanguageController : ScriptableObject {
    public string defaultStr;
    public StringValue[] lines;


    public string Value
    {
        get
        {
            SystemLanguage lang = Application.systemLanguage;
            if (lang == SystemLanguage.Russian) {
                return this.defaultStr;
            }
            foreach(StringValue s in this.lines)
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
            return defaultStr;
        }
    }
}
