/*
 * Opens url through the platform when the required Button is clicked, or when Open is called
 * directly.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Button))]
public class OpenUrl : MonoBehaviour {
	private Button btn;
	public string url;
	public bool addClickEvent = true;

	void Awake(){
		btn = gameObject.GetComponent<Button>();
		// With addClickEvent off, Open must be wired up by hand.
		if(addClickEvent)
			btn.onClick.AddListener(Open);
	}

	public void Open() {
		Application.OpenURL(url);	
	}
}
