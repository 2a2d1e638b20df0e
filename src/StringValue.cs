/*
 * Pairs a language with the text to show for it.
 */
using System;
using UnityEngine;

[Serializable]
public class StringValue {
    public SystemLanguage language;
    public string val;
}
