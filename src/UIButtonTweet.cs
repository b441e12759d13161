/*
 * Builds the share title and text once at start and passes them with shareTexture to an Android
 * share intent on each click.
 */
using UnityEngine;

public class UIButtonTweet : MonoBehaviour {
	
	public string appNameJp;
	public string appNameEn;
	public string messageJp;
	public string messageEn;
	
	public string shareUrl;
	public Texture2D shareTexture;
	
	private string title;
	private string message;
	
	// Use this for initialization
	void Start () {
		SetText ();
	}
	
	void OnClick()
	{
		Share ();
	}
	
	private void SetText () {
		if ("Japanese" != Application.systemLanguage.ToString()) {
			title = appNameEn;
			message = messageEn;
		} else {
			title = appNameJp;
			message = messageJp;
		}
		
		// The message is joined to the title with no space: messageEn "Try ", appNameEn "X" and
		// shareUrl "u" give "Try X u".
		message = message + title + " " + shareUrl ;
	}
	
	private void Share(){
		AndroidSocialGate.StartShareIntent (title, message, shareTexture, "twi");
	}
}
