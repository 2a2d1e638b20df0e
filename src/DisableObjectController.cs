/*
 * Hides this object at start unless every listed language matches the system language; an empty
 * list keeps it active.
 */
using UnityEngine;

public class DisableObjectController : MonoBehaviour {

	public SystemLanguage[] language;

	void Start ()
	{
		foreach(SystemLanguage l in language)
		{
			if(Application.systemLanguage != l)
			{
				gameObject.SetActive(false);
			}
		}
	}
}
