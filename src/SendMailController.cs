/*
 * Opens a mailto link built from mail, subject and body, with the subject and body URL-escaped
 * first.
 */
using UnityEngine;

public class SendMailController : MonoBehaviour {

	public string subject;
	public string mail = string.Empty;
	public string body = "My Body\r\nFull of non-escaped chars";
	
	public void SendMail() {
		SendEmail();
	}
	
	private void SendEmail()
	{
		string subject = MyEscapeURL(this.subject);
		string body = MyEscapeURL(this.body);
		Application.OpenURL("mailto:" + mail + "?subject=" + subject + "&body=" + body);
		}
	
	string MyEscapeURL (string url)
	{
		// EscapeURL turns spaces into plus signs, which mail clients do not read as spaces, so
		// they become %20.
		return WWW.EscapeURL(url).Replace("+","%20");
	}
}
