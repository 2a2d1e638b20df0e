/*
 * Picks one random quote at start and shows it in quotation marks with its author.
 */
using UnityEngine;
using UnityEngine.UI;

public class CitationController : MonoBehaviour {
    public Text label;
    public Text author;
    public LanguageController[] citates;
    public LanguageController[] authors;

	// Use this for initialization
	void Start () {
        if (citates.Length > 0)
        {
            int index = Random.Range(0, citates.Length);
            label.text = string.Format("\"{0}\"", citates[index].Value);
            // authors uses the same index, so it needs at least as many entries as citates.
            author.text = string.Format("{0}", authors[index].Value);
        }
	}
}
