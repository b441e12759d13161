/*
 * On each click, opens the androidUrl link with Application.OpenURL.
 */
using UnityEngine;

public class UIButtonSelfAd : MonoBehaviour {
	
	public float time;
	
	public string iosUrl;
	public string androidUrl;
	
	void Review () {
		Application.OpenURL(androidUrl);
	}
	
	void OnClick()
	{
		Review();
	}
}
